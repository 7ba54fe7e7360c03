/*
 * Keeps a rolling window of timestamped prices sorted by value, not by time, so that order
 * statistics can be read straight off list indices. Each AddPrice inserts the new point in sorted
 * position and drops points older than the window length. Once more than ten samples remain, it
 * recomputes the median, quartiles, interquartile range and mean. The trimmed mean changes only
 * when UpdateTrimmedMean is called, and it uses whatever quartiles were last stored. The
 * calculation methods catch exceptions and log them through one static logger instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using DorvoLor.Lib;

internal sealed class PriceWindow
{
	#region Fields

	private int _windowMinutes = 10;
	/// <summary>
	/// Ascending by price through _sorter; CalculateMedian's index arithmetic depends on this
	/// order, and expiry must scan the whole list because time order is not kept.
	/// </summary>
	private List<PricePoint> _samples = new List<PricePoint>();
	private IComparer<PricePoint> _sorter = new PricePointComparer();
	private double _mean;

	private double _lowerQuartile;
	private double _upperQuartile;
	private double _trimmedMean;
	private double _interQuartileRange;
	private double _median;
	private DorvoLor.Lib.MainForm.VolumeControlMode _volumeMode;
	private PricePoint _lastPoint;
	private string _timingReport;

	#endregion

	#region Properties

	public double GetMean()
	{
		return _mean;
	}

	public void SetMean(double value)
	{
		_mean = value;
	}

	public double GetLowerQuartile()
	{
		return _lowerQuartile;
	}

	public void SetLowerQuartile(double value)
	{
		_lowerQuartile = value;
	}

	public double GetUpperQuartile()
	{
		return _upperQuartile;
	}

	public void SetUpperQuartile(double value)
	{
		_upperQuartile = value;
	}

	public double GetTrimmedMean()
	{
		return _trimmedMean;
	}

	public void SetTrimmedMean(double value)
	{
		_trimmedMean = value;
	}

	public double GetInterQuartileRange()
	{
		return _interQuartileRange;
	}

	public void SetInterQuartileRange(double value)
	{
		_interQuartileRange = value;
	}

	public double GetMedian()
	{
		return _median;
	}

	public void SetMedian(double value)
	{
		_median = value;
	}

	public DorvoLor.Lib.MainForm.VolumeControlMode GetVolumeMode()
	{
		return _volumeMode;
	}

	public void SetVolumeMode(DorvoLor.Lib.MainForm.VolumeControlMode value)
	{
		_volumeMode = value;
	}

	/// <summary>
	/// Last price point
	/// </summary>
	public PricePoint GetLastPoint()
	{
		return _lastPoint;
	}

	/// <summary>
	/// Last price point
	/// </summary>
	public void SetLastPoint(PricePoint value)
	{
		_lastPoint = value;
	}

	/// <summary>
	/// Status of the last performed calculations represented as string
	/// </summary>
	public string GetTimingReport()
	{
		return _timingReport;
	}

	/// <summary>
	/// Status of the last performed calculations represented as string
	/// </summary>
	public void SetTimingReport(string value)
	{
		_timingReport = value;
	}

	public int GetCount()
	{
		return _samples.Count;
	}

	/// <summary>
	/// Number of previous minutes kept in the window
	/// </summary>
	public int GetWindowMinutes()
	{
		return this._windowMinutes;
	}

	/// <summary>
	/// Number of previous minutes kept in the window
	/// </summary>
	public void SetWindowMinutes(int value)
	{
		this._windowMinutes = value;
	}
	#endregion

	/// <summary>
	/// Shared by every window and by PricePointComparer.
	/// </summary>
	static readonly SimpleLogger _logger = new SimpleLogger();
	#region Methods

	/// <summary>
	/// Adds a new price to the window
	/// </summary>
	/// <param name="price">new price</param>
	public void AddPrice(double price)
	{
		try
		{
			var toAdd = new PricePoint();
			toAdd.SetTime(DateTime.Now);
			toAdd.SetValue(price);

			// BinarySearch returns the index of an equal value or the bitwise complement of the
			// insertion point. For [1,3,5] plus 4 it returns -3, and ~(-3)=2 gives [1,3,4,5].
			int insertIndex = _samples.BinarySearch(toAdd, _sorter);

			if (insertIndex >= 0)
				_samples.Insert(insertIndex, toAdd);
			else
				_samples.Insert(~insertIndex, toAdd);

			RemoveExpired();

			// With ten or fewer samples the statistics keep their previous values, or zeros after
			// Reset.
			if (GetCount() > 10)
			{
				CalculateMedian();
				CalculateAverage();
			}

		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
		
	}

	/// <summary>
	/// Removes all old entries
	/// </summary>
	public void RemoveExpired()
	{
		try
		{
			DateTime now = DateTime.Now;
			DateTime cutOffDate = now.Subtract(TimeSpan.FromMinutes(_windowMinutes));

			// A point exactly _windowMinutes old is removed; RemoveAll keeps the survivors'
			// relative order, so the value sort holds.
			_samples.RemoveAll(sp => sp.GetTime().CompareTo(cutOffDate) <= 0);
		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
	}

	/// <summary>
	/// Removes all entries
	/// </summary>
	public void Reset()
	{
		try
		{

			// Leaves the last point, timing report, volume mode and window length untouched.
			this._samples.Clear();

			this.SetTrimmedMean(0);
			this.SetInterQuartileRange(0);
			this.SetMedian(0);
			this.SetLowerQuartile(0);
			this.SetUpperQuartile(0);
			this.SetMean(0);
		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
	}

	private void CalculateAverage()
	{
		try
		{
			SetMean(_samples.Average(avg => avg.GetValue()));
		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
	}

	private void CalculateMedian()
	{
		try
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			// For 12 samples middle is 5.5, so the even branch averages indices 5 and 6.
			double middle = (GetCount() - 1) / 2d;
			if (GetCount() % 2 != 0)
			{
				// For 11 samples this is index 5, the exact middle.
				SetMedian(_samples[GetCount()/2].GetValue());
			}
			else
			{
				var floor = _samples[(int) Math.Floor(middle)];
				var ceil = _samples[(int) Math.Ceiling(middle)];

				SetMedian((floor.GetValue() + ceil.GetValue())/2);
			}

			// Quartiles are single samples picked by index, without interpolation. For 12 samples
			// the lower is index floor(3)=3 and the upper is ceil(9)=9; for 11 they are
			// floor(2.75)=2 and ceil(8.25)=9.
			SetLowerQuartile(_samples[(int) Math.Floor(GetCount()/4d)].GetValue());
			SetUpperQuartile(_samples[(int) Math.Ceiling(GetCount()*3d/4d)].GetValue());
			SetInterQuartileRange(GetUpperQuartile() - GetLowerQuartile());

			watch.Stop();
			// Stopwatch ticks depend on Stopwatch.Frequency and are not TimeSpan ticks.
			long endingTick = watch.ElapsedTicks;

			// The previous report and the elapsed ticks are the format arguments.
			SetTimingReport(string.Format(StringTable.kx(1776940688), GetTimingReport(), endingTick));
		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
	}

	/// <summary>
	/// Averages the prices between the lower and the upper quartile
	/// </summary>
	public void UpdateTrimmedMean()
	{
		try
		{
			// Bounds are inclusive. With no samples, Average throws, which is caught and logged,
			// and the old trimmed mean is kept.
			SetTrimmedMean(_samples.Select(price => price.GetValue()).Where(value => value >= GetLowerQuartile() && value <= GetUpperQuartile()).Average());
		}
		catch (Exception ex)
		{
			_logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
		}
	}

	#endregion

	#region Inner classes

	/// <summary>
	/// Time drives expiry and value drives ordering.
	/// </summary>
	public sealed class PricePoint
	{
		private DateTime _time;
		private double _value;

		public DateTime GetTime()
		{
			return _time;
		}

		public void SetTime(DateTime value)
		{
			_time = value;
		}

		public double GetValue()
		{
			return _value;
		}

		public void SetValue(double value)
		{
			_value = value;
		}
	}

	public sealed class PricePointComparer : IComparer<PricePoint>
	{
		public int Compare(PricePoint x, PricePoint y)
		{
			int compareValue;

			try
			{
				// A null x sorts first, even when y is also null, since x is checked first.
				if (x == null)
				{
					compareValue = -1;
				}
				else if (y == null)
				{
					compareValue = 1;
				}
				else
				{
					// Only the sign of the difference matters; a NaN difference fails both tests
					// and counts as equal.
					double result = x.GetValue() - y.GetValue();

					if (result > 0)
						compareValue = 1;
					else if (result < 0)
						compareValue = -1;
					else
						compareValue = 0;
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and the pair is treated as equal.
				PriceWindow._logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
				return 0;
			}

			return compareValue;

		}
	}
	#endregion
}
