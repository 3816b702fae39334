using System.Diagnostics;
using System.Runtime.InteropServices;

namespace LC3.Utils.Unsafe;

/// <summary>
/// Calls into user32, so it runs on Windows only.
/// </summary>
public static class Unsafe
{
    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    /// <summary>
    /// Brings the main window of the given process to the front; an id of no running process is
    /// ignored.
    /// </summary>
    public static void SetForeGroundWindow(string processId)
    {
        if (!int.TryParse(processId, out var id))
        {
            return;
        }

        try
        {
            SetForegroundWindow(Process.GetProcessById(id).MainWindowHandle);
        }
        catch (ArgumentException)
        {
            // The process has ended.
        }
    }
}
