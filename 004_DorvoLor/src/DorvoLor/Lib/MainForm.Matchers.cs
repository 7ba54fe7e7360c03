/*
 * Small predicates, selectors and callback holders for MainForm, each shaped to be passed as a
 * delegate to LINQ queries or UI callbacks. The static methods test PriceData, AlertItem, settings
 * and AnimationCell values on their own. Each nested sealed class captures a target in a public
 * field, and its method compares a candidate against that target. Most double comparisons use an
 * absolute tolerance of 1e-07, so the field must be set before the method is handed off as a
 * delegate. Context classes keep a MainForm reference and forward a stored value to the form,
 * while AnimationCell and ColumnOrderItem only hold data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using System.Threading;
using System.Diagnostics;
using System.Management;

namespace DorvoLor.Lib
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key selector for ordering column items by their display position.
		/// </summary>
		private static int ReadDisplayIndex(ColumnOrderItem item)
		{
			return item.DisplayIndex;
		}

		/// <summary>
		/// Strictly positive only: zero, negative and NaN volumes all return false.
		/// </summary>
		private static bool HasVolume(PriceData data)
		{
			return data.Volume > 0d;
		}

		private static bool HasTradedVolume(PriceData data)
		{
			return data.Volume > 0d;
		}

		/// <summary>
		/// VolumeProfile is a long, so this is an exact integer test and a profile of 0 is
		/// excluded.
		/// </summary>
		private static bool HasVolumeProfile(PriceData data)
		{
			return data.Equalizer.VolumeProfile > 0L;
		}

		/// <summary>
		/// Exact comparison with no tolerance, so a stored price of 1e-12 counts as nonzero here,
		/// unlike the tolerance matchers below.
		/// </summary>
		private static bool IsPriceZero(AlertItem item)
		{
			return item.GetSnapshotPrice() == 0d;
		}

		/// <summary>
		/// String == is an ordinal, case-sensitive comparison and does not throw when SettingsName
		/// is null.
		/// </summary>
		private static bool IsDefaultSettings(SettingsHandler.SettingsCollection settings)
		{
			return settings.SettingsName == StringLookup.kx(1776938827);
		}

		private static bool IsCurrentSettings(SettingsHandler.SettingsCollection settings)
		{
			return settings.SettingsName == StringLookup.kx(1776938827);
		}

		private static bool HasProfileVolume(PriceData data)
		{
			return data.Equalizer.VolumeProfile > 0L;
		}

		/// <summary>
		/// The argument 1 is passed straight to ScheduleEventTune, which decides what it means.
		/// </summary>
		private void RequestTune()
		{
			ScheduleEventTune(1);
		}

		private void RunDeferredApply()
		{
			ResetPitch();
		}

		private void RunDeferredRefresh()
		{
			ProcessPendingEvents();
		}

		private static bool IsModeOne(int mode)
		{
			return mode == 1;
		}

		private static bool IsModeTwo(int mode)
		{
			return mode == 2;
		}

		private static double GetCellPrice(AnimationCell cell)
		{
			return cell.AnimationPrice;
		}

		/// <summary>
		/// Shared by all instances and created lazily, so ReduceCellGroup builds the delegate once
		/// and reuses it on later calls.
		/// </summary>
		private static Func<AnimationCell, AnimationCell, AnimationCell> aggregateCallback;

		/// <summary>
		/// Folds a price group down to the cell with the largest AnimationVolume. With volumes 5,
		/// 9, 9 the result is the first cell holding 9, because ties keep the earlier cell. Groups
		/// produced by GroupBy always hold at least one element, so the unseeded Aggregate has a
		/// value to start from.
		/// </summary>
		private static AnimationCell ReduceCellGroup(IGrouping<double, AnimationCell> group)
		{
			if (aggregateCallback == null)
			{
				aggregateCallback = new Func<AnimationCell, AnimationCell, AnimationCell>(PickHigherVolumeCell);
			}
			return group.Aggregate(aggregateCallback);
		}

		private static double ReadCellPrice(AnimationCell cell)
		{
			return cell.AnimationPrice;
		}

		/// <summary>
		/// Count() walks the group, and a result above 1 means several cells share the same price
		/// key.
		/// </summary>
		private static bool HasMultipleCells(IGrouping<double, AnimationCell> group)
		{
			return group.Count() > 1;
		}

		private static double GetGroupKey(IGrouping<double, AnimationCell> group)
		{
			return group.Key;
		}

		/// <summary>
		/// Any price below 1e-07 passes, which includes zero and every negative price.
		/// </summary>
		private static bool IsPriceNearZero(AnimationCell cell)
		{
			return cell.AnimationPrice < 1e-07;
		}

		/// <summary>
		/// The strict &gt; keeps the first argument on equal volumes, which makes reduction
		/// order-stable.
		/// </summary>
		private static AnimationCell PickHigherVolumeCell(AnimationCell first, AnimationCell second)
		{
			if (second.AnimationVolume > first.AnimationVolume)
			{
				return second;
			}
			return first;
		}

		private static bool HasNonZeroProfile(PriceData data)
		{
			return data.Equalizer.VolumeProfile > 0L;
		}

		private static bool IsStandardSettings(SettingsHandler.SettingsCollection settings)
		{
			return settings.SettingsName == StringLookup.kx(1776938827);
		}

		/// <summary>
		/// TargetSettings must be set before use; the call throws if either settings name is null.
		/// </summary>
		private sealed class SettingsNameMatcher
		{
			public SettingsHandler.SettingsCollection TargetSettings;

			public bool MatchesTargetSettings(SettingsHandler.SettingsCollection settings)
			{
				return settings.SettingsName.Equals(TargetSettings.SettingsName);
			}
		}

		private sealed class NestedValueMatcher
		{
			public AlertCheckContext ExactMatcher;
			public double RangeCenter;

			/// <summary>
			/// Strict tolerance test: with RangeCenter 100.25, the value 100.25000005 differs by
			/// 5e-08 and matches, while 100.2500002 differs by 2e-07 and does not.
			/// </summary>
			public bool MatchesTargetValue(double value)
			{
				return Math.Abs(value - RangeCenter) < 1e-07;
			}
		}

		private sealed class AlertCheckContext
		{
			public double TargetValue;

			public bool MatchesExactValue(double value)
			{
				return Math.Abs(value - TargetValue) < 1e-07;
			}
		}

		private sealed class PriceMatcher
		{
			public double TargetPrice;

			public bool MatchesTargetPrice(PriceData data)
			{
				return Math.Abs(data.Price - TargetPrice) < 1e-07;
			}
		}

		/// <summary>
		/// Holds the form and the closed-event args so a parameterless callback can pass the
		/// license status back to ApplyLicenseStatus.
		/// </summary>
		private sealed class LicenseClosedContext
		{
			public MainForm Owner;
			public LicenseForm.LicenseFormClosedEventArgs ClosedArgs;

			public void NotifyLicenseClosed()
			{
				Owner.ApplyLicenseStatus(ClosedArgs.LicenseStatus);
			}
		}

		private sealed class LowerAlertContext
		{
			public AlertCheckContext ValueMatcher;
			public double RangeTarget;

			public bool MatchesRangeValue(double value)
			{
				return Math.Abs(value - RangeTarget) < 1e-07;
			}
		}

		private sealed class DoubleMatcher
		{
			public double TargetDouble;

			public bool MatchesDoubleValue(double value)
			{
				return Math.Abs(value - TargetDouble) < 1e-07;
			}
		}

		private sealed class PriceSearch
		{
			public double PriceTarget;

			public bool MatchesPriceTarget(PriceData data)
			{
				return Math.Abs(data.Price - PriceTarget) < 1e-07;
			}

			public bool MatchesPriceWithinTarget(PriceData data)
			{
				return Math.Abs(data.Price - PriceTarget) < 1e-07;
			}
		}

		private sealed class NameComparer
		{
			/// <summary>
			/// Typed as object, so string.Equals(object) is true only when Expected is a string
			/// with the same characters; any other boxed value yields false.
			/// </summary>
			public object Expected;

			public bool MatchesExpectedSettings(SettingsHandler.SettingsCollection settings)
			{
				return settings.SettingsName.Equals(Expected);
			}

			public bool MatchesExpectedSettingsAlt(SettingsHandler.SettingsCollection settings)
			{
				return settings.SettingsName.Equals(Expected);
			}
		}

		private sealed class LowPriceMatch
		{
			public double Threshold;

			public bool MatchesThreshold(double value)
			{
				return Math.Abs(value - Threshold) < 1e-07;
			}
		}

		private sealed class LicenseCompletedContext
		{
			public MainForm Owner;
			public RunWorkerCompletedEventArgs WorkerArgs;

			/// <summary>
			/// Reading Result rethrows the worker's exception when the run failed. The cast also
			/// throws if Result is null or not a boxed int.
			/// </summary>
			public void ReportWorkerResult()
			{
				Owner.ApplyLicenseStatus((int)WorkerArgs.Result);
			}
		}

		private sealed class AlertPriceContext
		{
			public double TargetTotal;

			public bool MatchesTargetTotal(AlertItem item)
			{
				return Math.Abs(item.GetSnapshotPrice() - TargetTotal) < 1e-07;
			}
		}

		private sealed class BidAskTickHolder
		{
			public double TargetPriceValue;

			public bool MatchesTargetPriceValue(PriceData data)
			{
				return Math.Abs(data.Price - TargetPriceValue) < 1e-07;
			}
		}

		private sealed class PriceBandMatcher
		{
			public MainForm BandOwner;
			public double BandValue;

			public bool MatchesBandPrice(PriceData data)
			{
				return Math.Abs(data.Price - BandValue) < 1e-07;
			}
		}

		private sealed class StatusLabelUpdater
		{
			public string StatusText;
			public MainForm Owner;

			/// <summary>
			/// Sets a WinForms control property, so it has to run on the thread that owns the form.
			/// </summary>
			public void ApplyStatusText()
			{
				Owner.statusLabel.Text = StatusText;
			}
		}

		/// <summary>
		/// Carries the measurements of one volume pass, and Context supplies the owning form and
		/// the threshold.
		/// </summary>
		private sealed class RedrawContext
		{
			public MainFormState Context;
			public Stopwatch Timer;
			public double FirstValue;
			public double SecondValue;
			public double ThirdValue;
			public double FourthValue;
			public double FifthValue;

			public void ReportProgress()
			{
				// The int casts truncate toward zero, so a quartile of 12.9 is shown as 12.
				Context.owner.ShowVolumeValues((int)Context.owner.settingsStore.GetLowerQuartile(), (int)Context.owner.settingsStore.GetUpperQuartile(), (int)FifthValue);
			}

			public void WriteTimingLog()
			{
				// The looked-up format receives 15 arguments indexed 0 to 14, and a placeholder
				// beyond 14 would make string.Format throw FormatException.
				string format = StringLookup.kx(1776938548);
				object[] values = new object[15];
				values[0] = Context.owner.userOptions.VolumeMode.ToString();
				values[1] = FirstValue;
				// Boxed int 0 rather than a double, so a numeric format specifier here is applied
				// to an integer.
				values[2] = 0;
				values[3] = SecondValue;
				values[4] = Context.threshold;
				values[5] = ThirdValue;
				values[6] = FourthValue;
				values[7] = Context.owner.settingsStore.GetLowerQuartile();
				values[8] = Context.owner.settingsStore.GetMedian();
				values[9] = Context.owner.settingsStore.GetUpperQuartile();
				values[10] = FifthValue;
				values[11] = Context.owner.settingsStore.GetInterQuartileRange();
				values[12] = Context.owner.settingsStore.GetMean();
				// Raw Stopwatch ticks scale with Stopwatch.Frequency and are not TimeSpan ticks.
				values[13] = Timer.ElapsedTicks;
				values[14] = Context.owner.settingsStore.GetTimingReport();
				MainForm.logger.AddLog(LogEntryType.Debug, string.Format(format, values));
			}
		}

		private sealed class AnimationCellMatcher
		{
			public AnimationCell Cell;

			public bool MatchesCellPrice(PriceData data)
			{
				return Math.Abs(data.Price - Cell.AnimationPrice) < 1e-07;
			}
		}

		private sealed class LadderInsertContext
		{
			public PriceSearch Matcher;
			public double TargetValue;

			public bool MatchesValueTarget(double value)
			{
				return Math.Abs(value - TargetValue) < 1e-07;
			}
		}

		/// <summary>
		/// Reaches the grid through Band.BandOwner, so Band and its owner must be set before the
		/// callback runs.
		/// </summary>
		private sealed class GridScrollRestorer
		{
			public PriceBandMatcher Band;
			public int ScrollIndex;

			public void RestoreScrollPosition()
			{
				// ScrollIndex must be a valid row index for the grid when this runs.
				Band.BandOwner.priceGrid.FirstDisplayedScrollingRowIndex = ScrollIndex;
			}
		}

		private sealed class ComboBoxReadState
		{
			public int SelectedIndex;
			public ComboBox Combo;

			/// <summary>
			/// Stores the index so it can be read after the callback finishes, and it is -1 when
			/// nothing is selected.
			/// </summary>
			public void CaptureSelectedIndex()
			{
				SelectedIndex = Combo.SelectedIndex;
			}
		}

		private sealed class LadderStepContext
		{
			public PriceSearch Matcher;
			public double StoredValue;

			public bool MatchesStoredValue(double value)
			{
				return Math.Abs(value - StoredValue) < 1e-07;
			}
		}

		private sealed class SettingsNameInput
		{
			public string NameFilter;

			public bool MatchesTrimmedName(SettingsHandler.SettingsCollection settings)
			{
				// Only the filter is trimmed: a filter of " Alpha " matches the stored name
				// "Alpha", but the stored name "Alpha " does not match it. A null NameFilter
				// throws.
				return settings.SettingsName == NameFilter.Trim();
			}
		}

		/// <summary>
		/// The constructor leaves timestamp at default(DateTime) until SetTimestamp is called.
		/// </summary>
		private sealed class AlertItem
		{
			private double price;
			private bool isActive;
			private DateTime timestamp;

			public AlertItem(double price, bool isActive)
			{
				this.price = price;
				this.isActive = isActive;
			}

			public double GetSnapshotPrice()
			{
				return price;
			}

			public void SetSnapshotPrice(double value)
			{
				price = value;
			}

			public bool GetIsActive()
			{
				return isActive;
			}

			public void SetIsActive(bool value)
			{
				isActive = value;
			}

			public DateTime GetTimestamp()
			{
				return timestamp;
			}

			public void SetTimestamp(DateTime value)
			{
				timestamp = value;
			}
		}

		private sealed class AnimationTarget
		{
			public AnimationCell Cell;

			public bool MatchesCellPriceTarget(PriceData data)
			{
				return Math.Abs(data.Price - Cell.AnimationPrice) < 1e-07;
			}
		}

		/// <summary>
		/// One target serves both PriceData rows and AnimationCell entries, so one instance can
		/// match the same price in both collections.
		/// </summary>
		private sealed class PriceAndCellMatcher
		{
			public double TargetValue;

			public bool MatchesPriceValue(PriceData data)
			{
				return Math.Abs(data.Price - TargetValue) < 1e-07;
			}

			public bool MatchesCellValue(AnimationCell cell)
			{
				return Math.Abs(cell.AnimationPrice - TargetValue) < 1e-07;
			}
		}

		/// <summary>
		/// Plain get/set pairs with no validation, and every field starts at its type default.
		/// </summary>
		private sealed class ChartSettingsEventArgs : EventArgs
		{
			private double price;
			private long volume;
			private double high;
			private double low;
			private bool isRising;
			private bool isFalling;
			private bool isClosed;
			private long ticks;
			private int rank;
			private int order;
			private DateTime created;

			public double GetPrice()
			{
				return price;
			}

			public void SetPrice(double value)
			{
				price = value;
			}

			public long GetVolume()
			{
				return volume;
			}

			public void SetVolume(long value)
			{
				volume = value;
			}

			public double GetHigh()
			{
				return high;
			}

			public void SetHigh(double value)
			{
				high = value;
			}

			public double GetLow()
			{
				return low;
			}

			public void SetLow(double value)
			{
				low = value;
			}

			public bool GetIsRising()
			{
				return isRising;
			}

			public void SetIsRising(bool value)
			{
				isRising = value;
			}

			public bool GetIsFalling()
			{
				return isFalling;
			}

			public void SetIsFalling(bool value)
			{
				isFalling = value;
			}

			public bool GetIsClosed()
			{
				return isClosed;
			}

			public void SetIsClosed(bool value)
			{
				isClosed = value;
			}

			public long GetTicks()
			{
				return ticks;
			}

			public void SetTicks(long value)
			{
				ticks = value;
			}

			public int GetRank()
			{
				return rank;
			}

			public void SetRank(int value)
			{
				rank = value;
			}

			public int GetOrder()
			{
				return order;
			}

			public void SetOrder(int value)
			{
				order = value;
			}

			public DateTime GetCreated()
			{
				return created;
			}

			public void SetCreated(DateTime value)
			{
				created = value;
			}
		}

		private sealed class ScalarEqualityMatcher
		{
			public double TargetScalar;

			public bool MatchesScalarValue(double value)
			{
				return Math.Abs(value - TargetScalar) < 1e-07;
			}
		}

		private sealed class PriceAlertEntry
		{
			public double TargetSum;

			public bool MatchesSnapshotTotal(AlertItem item)
			{
				return Math.Abs(item.GetSnapshotPrice() - TargetSum) < 1e-07;
			}
		}

		private sealed class NameKeyMatcher
		{
			public string NameKey;

			public bool MatchesNameKey(SettingsHandler.SettingsCollection settings)
			{
				return settings.SettingsName.Equals(NameKey);
			}
		}

		private sealed class DoubleEqualityMatcher
		{
			public double Reference;

			public bool MatchesReference(double value)
			{
				return Math.Abs(value - Reference) < 1e-07;
			}
		}

		/// <summary>
		/// Used to store animation information about a given grid cell
		/// </summary> 
		public class AnimationCell
		{
			private double animationPrice;
			private double animationValue;
			/// <summary>
			/// Compared by PickHigherVolumeCell to choose which cell survives among cells at the
			/// same price.
			/// </summary>
			private int animationVolume;
			private long volumeProfile;
			private EqualizerMode mode;
			private float vpMultiplier;
			private Color animationBarColor;
			private Color vpBarColor;
			private Color vpTextColor;

			/// <summary>
			/// Gets or sets the animation price data associated with this AnimationCell
			/// </summary>
			public double AnimationPrice
			{
				get { return animationPrice; }
				set { animationPrice = value; }
			}

			/// <summary>
			/// Gets or sets the animation value data associated with this AnimationCell
			/// </summary>
			public double AnimationValue
			{
				get { return animationValue; }
				set { animationValue = value; }
			}

			/// <summary>
			/// Gets or sets the animation volume data associated with this AnimationCell
			/// </summary>
			public int AnimationVolume
			{
				get { return animationVolume; }
				set { animationVolume = value; }
			}

			/// <summary>
			/// Holds a long profile volume, and the matchers above treat only values greater than 0
			/// as present.
			/// </summary>
			public long VolumeProfile
			{
				get { return volumeProfile; }
				set { volumeProfile = value; }
			}

			/// <summary>
			/// Gets or sets the mode of the equalizer for this AnimationCell object
			/// </summary>
			public EqualizerMode Mode
			{
				get { return mode; }
				set { mode = value; }
			}

			/// <summary>
			/// Gets or sets the volume profile multiplier for this AnimationCell object
			/// </summary>
			public float VPMultiplier
			{
				get { return vpMultiplier; }
				set { vpMultiplier = value; }
			}

			/// <summary>
			/// Gets or sets the animation bar color for this animation cell
			/// </summary>
			public Color AnimationBarColor
			{
				get { return animationBarColor; }
				set { animationBarColor = value; }
			}

			/// <summary>
			/// Gets or sets the VP bar color for this animation cell
			/// </summary>
			public Color VPBarColor
			{
				get { return vpBarColor; }
				set { vpBarColor = value; }
			}

			/// <summary>
			/// Gets or sets the VP text color for this animation cell
			/// </summary>
			public Color VPTextColor
			{
				get { return vpTextColor; }
				set { vpTextColor = value; }
			}
		}

		/// <summary>
		/// A simple structure to encapsulate column ordering and display index.
		/// </summary>
		[Serializable()]
		public partial class ColumnOrderItem
		{
			/// <summary>
			/// Only DisplayIndex is exposed here, and ReadDisplayIndex uses it as the sort key.
			/// </summary>
			private int displayIndex;
			private int columnWidth;
			private bool isVisible;
			private int columnIndexValue;

			/// <summary>
			/// Gets or sets the column display index
			/// </summary>
			public int DisplayIndex
			{
				get { return displayIndex; }
				set { displayIndex = value; }
			}
		}
	}
}
