namespace LC3.UIControls.ViewModels;

/// <summary>
/// The view model behind the properties pane when it shows a loop's properties; the caption
/// converter tells the panes apart by this type.
/// </summary>
public class LoopPropertiesViewModel
{
}
