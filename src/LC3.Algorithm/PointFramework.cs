/*
 * Builds the points for one loop from its device quantities. Devices, bases and remotes are each
 * filtered and sorted, expanded into individual loop devices and mapped to device models. Each
 * device becomes a point. Bases then fill on-base device points and remotes fill remote-LED device
 * points, highest current first, and any leftovers become points of their own. A panel point is
 * inserted at the front last. The sorting and panel LED limit methods act on the finished list,
 * and the limits are delegated to the panel-limits helper.
 */
using LC3.Algorithm.Mappers;
using LC3.Common.Models;

namespace LC3.Algorithm;

public class PointFramework : IPointFramework
{
	public PointFramework() :
		this(new LoopDeviceQuantityFilter(), new LoopDeviceGenerator(), new DeviceMapper(), new PanelLimits())
	{
	}

	private PointFramework(ILoopDeviceQuantityFilter loopDeviceQuantityFilter,
		ILoopDeviceGenerator loopDeviceGenerator, IDeviceMapper deviceMapper, IPanelLimits panelLimits)
	{
		_loopDeviceQuantityFilter = loopDeviceQuantityFilter;
		_loopDeviceGenerator = loopDeviceGenerator;
		_deviceMapper = deviceMapper;
		_panelLimits = panelLimits;
	}

	/// <summary>
	/// panelImpedance becomes the PanelResistance of the inserted panel point.
	/// </summary>
	public List<IPoint> ConstructPoints(ILoop loop, double panelImpedance)
	{
		// Any failure while building points returns null; callers then return null instead of a
		// result.
		try
		{
			List<ILoopDeviceQuantity> loopDevices =
				_loopDeviceQuantityFilter.SortByDevice(loop.LoopDeviceQuantityDictionary).ToList();
			List<ILoopDeviceQuantity> bases =
				_loopDeviceQuantityFilter.SortByBase(loop.LoopDeviceQuantityDictionary).ToList();
			List<ILoopDeviceQuantity> remotes =
				_loopDeviceQuantityFilter.SortByRemote(loop.LoopDeviceQuantityDictionary).ToList();

			List<ILoopDevice> devices = _loopDeviceGenerator.GenerateLoopDevices(loopDevices);
			List<ILoopDevice> baseDevices = _loopDeviceGenerator.GenerateLoopDevices(bases);
			List<ILoopDevice> remoteDevices = _loopDeviceGenerator.GenerateLoopDevices(remotes);

			List<IPoint> points = new();

			// The order matters. Base and remote allocation search the points made from devices,
			// so they must run after this step. The panel point is added last, so it lands at
			// index 0 and takes part in no allocation.
			CreateDevicePoints(points, devices);
			AllocateBaseToDetectorPoints(points, baseDevices);
			AllocateRemoteToDetectorPoints(points, remoteDevices);
			AddPanelPoints(panelImpedance, points);

			return points;
		}
		catch (Exception)
		{
			return null;
		}
	}

	/// <summary>
	/// Sorts in ascending order of alarm current after limits. OrderBy is stable, so points with
	/// equal currents keep their input order.
	/// </summary>
	public List<IPoint> SortByPointCurrent(IList<IPoint> points)
	{
		return points.OrderBy(p => p.GetAlarmCurrent()).ToList();
	}

	/// <summary>
	/// Sorts in descending order, so the highest before-limits current comes first.
	/// </summary>
	public List<IPoint> SortByPointCurrentBeforePanelLimits(IList<IPoint> points)
	{
		return points.OrderByDescending(p => p.GetAlarmCurrentBeforePanelLimits()).ToList();
	}

	public void ApplyPanelLimitedAlarmLeds(int alarmLeds, IList<IPoint> points)
	{
		_panelLimits.ApplyPanelLimitedAlarmLeds(alarmLeds, points);
	}

	public void ApplyPanelLimitedRemoteLeds(int remoteLeds, IList<IPoint> points)
	{
		_panelLimits.ApplyPanelLimitedRemoteLeds(remoteLeds, points);
	}

	private readonly ILoopDeviceQuantityFilter _loopDeviceQuantityFilter;
	private readonly ILoopDeviceGenerator _loopDeviceGenerator;
	private readonly IDeviceMapper _deviceMapper;
	private readonly IPanelLimits _panelLimits;

	private void AddPanelPoints(double panelImpedance, IList<IPoint> points)
	{
		// The panel point always sits at index 0, which the branch and cable order rely on.
		points?.Insert(0, new Point { PanelResistance = panelImpedance });
	}

	private void CreateDevicePoints(List<IPoint> points, IEnumerable<ILoopDevice> devices)
	{
		points.AddRange(devices.Select(loopDevice => new Point { Device = GetDevice(loopDevice) }));
	}

	private void AllocateBaseToDetectorPoints(ICollection<IPoint> points, IReadOnlyList<ILoopDevice> bases)
	{
		// Bases go to on-base devices with the highest LED current first, pairing highest
		// active-current bases with them.
		List<IPoint> pointsWithDeviceOnBase = points
			.Where(p => p.Device.OnBase)
			.OrderByDescending(p => p.Device.AlarmLedCurrent + p.Device.RemoteLedCurrent)
			.ToList();

		int basesAssigned = 0;
		// Active current comes from the first selected setting present among volume, VAD and VID,
		// or 0 if none is set. ToList fixes the sequence, so ElementAt below reads the same order.
		IEnumerable<ILoopDevice> orderedByCurrent = bases
			.OrderByDescending(d => d.SelectedVolumeSetting?.ActiveCurrent ??
			                       d.SelectedVadSetting?.ActiveCurrent ??
			                       d.SelectedVidSetting?.ActiveCurrent ?? 0)
			.ToList();

		foreach (ILoopDevice @base in orderedByCurrent)
		{
			// Extra bases are skipped here and placed on their own points below.
			if (basesAssigned >= pointsWithDeviceOnBase.Count)
			{
				continue;
			}

			IDevice baseDevice = GetDevice(@base);

			pointsWithDeviceOnBase[basesAssigned].Base = baseDevice;
			basesAssigned++;
		}

		// For example, with 5 bases and 3 on-base points, basesAssigned ends at 3. Indexes 3 and 4
		// of the sorted list, the two lowest-current bases, then each become a point holding only
		// a base.
		if (basesAssigned >= bases.Count)
		{
			return;
		}

		// Leftover bases are the ones the current-sorted order has not placed yet.
		for (int i = basesAssigned; i < bases.Count; i++)
		{
			ILoopDevice @base = orderedByCurrent.ElementAt(i);
			IDevice baseDevice = GetDevice(@base);

			points.Add(new Point { Base = baseDevice });
		}
	}

	private void AllocateRemoteToDetectorPoints(ICollection<IPoint> points, IReadOnlyList<ILoopDevice> remotes)
	{
		// Remotes pair with devices that declare a remote LED, highest remote LED current first.
		List<IPoint> pointsWithDeviceRemote = points
			.Where(p => p.Device.HasRemoteLed)
			.OrderByDescending(p => p.Device.RemoteLedCurrent)
			.ToList();

		int remotesAssigned = 0;
		// Remotes with no selected remote LED sort as 0 and so are matched last.
		IEnumerable<ILoopDevice> orderedByCurrent = remotes
			.OrderByDescending(p => p.SelectedRemoteLed?.ActiveCurrent ?? 0)
			.ToList();

		foreach (ILoopDevice remote in orderedByCurrent)
		{
			if (remotesAssigned >= pointsWithDeviceRemote.Count)
			{
				continue;
			}

			IDevice remoteDevice = GetDevice(remote);

			pointsWithDeviceRemote[remotesAssigned].Remote = remoteDevice;
			remotesAssigned++;
		}

		// As with bases, any remotes past the count of remote-LED device points are placed from
		// the sorted list, starting at remotesAssigned.
		if (remotesAssigned >= remotes.Count)
		{
			return;
		}

		// Unmatched remotes become stand-alone points, again the ones the sorted order has not
		// placed yet.
		for (int i = remotesAssigned; i < remotes.Count; i++)
		{
			ILoopDevice remote = orderedByCurrent.ElementAt(i);
			IDevice remoteDevice = GetDevice(remote);

			points.Add(new Point { Remote = remoteDevice });
		}
	}

	/// <summary>
	/// Mapper exceptions propagate unchanged to ConstructPoints, whose catch turns them into a null
	/// result.
	/// </summary>
	private IDevice GetDevice(ILoopDevice loopDevice)
	{
		try
		{
			return _deviceMapper.GetDevice(loopDevice);
		}
		catch (Exception)
		{
			throw;
		}
	}
}
