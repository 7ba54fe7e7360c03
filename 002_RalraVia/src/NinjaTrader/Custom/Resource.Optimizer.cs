/*
 * Exposes a block of static read-only string properties on the partial Resource class, each bound
 * to one fixed integer id and returning the localized text stored for it. A read goes from the
 * property getter to StringTable.Get, which turns the id into a key, then to
 * ResourceManager.GetString, which resolves that key for the culture held in the shared
 * resourceCulture field. The result therefore depends on the state of those shared members at the
 * moment of the read, and there is no required order among the properties themselves. The
 * properties appear in rising id order, from 43634 at the top to 51110 at the end, and no two of
 * them share an id.
 */
namespace NinjaTrader.Custom
{
	public partial class Resource
	{
		/// <summary>
		/// Each getter turns a numeric id into a resource key through StringTable.Get and then
		/// reads that key from ResourceManager together with resourceCulture. Nothing is cached in this
		/// class, so every read of the property repeats both lookups.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNamePercentHeldByInstitutions
		{
			 // MethodImplOptions.NoInlining stops the JIT from inlining this getter into its
			 // callers, so every read stays a real call with its own stack frame. The same
			 // attribute sits on each getter in this block, and removing it would not change which
			 // string comes back.
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(43634), resourceCulture);
		}

		/// <summary>
		/// Worked trace: reading this property calls StringTable.Get(43758), passes the resulting
		/// key and resourceCulture to ResourceManager.GetString, and returns that result as is.
		/// There is no null check and no fallback text, so whatever GetString yields for a key it
		/// cannot resolve reaches the caller unchanged.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNamePositionAvgPrice
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(43758), resourceCulture);
		}

		/// <summary>
		/// The id selects the text, not the property name. Renaming this property keeps the lookup
		/// intact, while editing 43864 points the getter at a different key and so at different
		/// text.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNamePositionSize
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(43864), resourceCulture);
		}

		/// <summary>
		/// Each id appears once in this block. If a property were copied and its id left unchanged,
		/// two differently named properties would silently return the same text.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNamePriceEarningsRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(43962), resourceCulture);
		}

		/// <summary>
		/// ProfitLoss, RealizedProfitLoss and UnrealizedProfitLoss each have their own id (44072,
		/// 44166 and 44994). The combined, realized and unrealized labels are therefore three
		/// separate keys, and editing one leaves the other two unchanged.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNameProfitLoss
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44072), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameRealizedProfitLoss
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44166), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameRevenuePerShare
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44276), resourceCulture);
		}

		/// <summary>
		/// The getter is a single expression with no branches. Its only inputs are 44380 and
		/// resourceCulture, so for a given culture and resource set the same text comes back on
		/// every read.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNameSettlement
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44380), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameSharesOutstanding
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44474), resourceCulture);
		}

		/// <summary>
		/// ShortInterest (44582) and ShortInterestRatio (44682) are looked up independently.
		/// Although one name begins with the other, neither string is built from or falls back to
		/// the other.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNameShortInterest
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44582), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameShortInterestRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44682), resourceCulture);
		}

		/// <summary>
		/// Only label text comes back from this getter: it produces no time or tick value, just the
		/// string stored under the key for 44792.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNameTimeLastTick
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44792), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameTradedContracts
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44890), resourceCulture);
		}

		public static string NinjaScriptMarketAnalyzerColumnNameUnrealizedProfitLoss
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(44994), resourceCulture);
		}

		/// <summary>
		/// 45108 is the last id of the market analyzer column properties, and the fitness name
		/// properties begin at 45190 just below, continuing the same rising order.
		/// </summary>
		public static string NinjaScriptMarketAnalyzerColumnNameVwap
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45108), resourceCulture);
		}

		/// <summary>
		/// The fitness name properties come in groups of three: a base name followed by Long and
		/// Short variants, for example 45190, 45280 and 45378 here. Each member of a group is its
		/// own lookup, and none falls back to another when its key has no text.
		/// </summary>
		public static string NinjaScriptOptimizationFitnessNameMaxAvgMfe
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45190), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxAvgMfeLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45280), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxAvgMfeShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45378), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxAvgProfit
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45478), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxAvgProfitLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45574), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxAvgProfitShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45678), resourceCulture);
		}

		/// <summary>
		/// Worked example: the Long variant two properties below passes 45880 and the Short variant
		/// passes 45984. Both go through the same GetString call with the same culture; only the
		/// key differs.
		/// </summary>
		public static string NinjaScriptOptimizationFitnessNameMaxNetProfit
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45784), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxNetProfitLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45880), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxNetProfitShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(45984), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxPercentProfitable
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46090), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxPercentProfitableLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46202), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxPercentProfitableShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46322), resourceCulture);
		}

		/// <summary>
		/// Callers bind to this property name at compile time, but the text it returns comes only
		/// from id 46444. Changing the name would break callers without changing the string.
		/// </summary>
		public static string NinjaScriptOptimizationFitnessNameMaxProbablity
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46444), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxProbablityLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46542), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxProbablityShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46648), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxProfitFactor
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46756), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxProfitFactorLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46858), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxProfitFactorShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(46968), resourceCulture);
		}

		/// <summary>
		/// 47080 goes straight to StringTable.Get with no range or validity check in this getter,
		/// so the key it yields depends entirely on what StringTable.Get does with that id.
		/// </summary>
		public static string NinjaScriptOptimizationFitnessNameMaxR2
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47080), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxR2Long
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47162), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxR2Short
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47252), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSharpeRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47344), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSharpeRatioLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47444), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSharpeRatioShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47552), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSortinoRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47662), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSortinoRatioLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47764), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxSortinoRatioShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47874), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxUlcerRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(47986), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxUlcerRatioLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48084), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxUlcerRatioShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48190), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxWinLossRatio
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48298), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxWinLossRatioLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48400), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMaxWinLossRatioShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48510), resourceCulture);
		}

		/// <summary>
		/// The Min-prefixed fitness names follow the same id pattern as the Max ones above: 48622,
		/// 48712 and 48810 for the base, Long and Short variants. The getter performs no comparison
		/// or calculation; it only returns text.
		/// </summary>
		public static string NinjaScriptOptimizationFitnessNameMinAvgMae
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48622), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMinAvgMaeLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48712), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMinAvgMaeShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48810), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMinDrawDown
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(48910), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMinDrawDownLong
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49004), resourceCulture);
		}

		public static string NinjaScriptOptimizationFitnessNameMinDrawDownShort
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49106), resourceCulture);
		}

		/// <summary>
		/// NinjaScriptOptimizerDefault (49210) and NinjaScriptOptimizerGenetic (49268) are plain
		/// label lookups. Nothing in these getters selects, configures or runs an optimizer.
		/// </summary>
		public static string NinjaScriptOptimizerDefault
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49210), resourceCulture);
		}

		public static string NinjaScriptOptimizerGenetic
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49268), resourceCulture);
		}

		/// <summary>
		/// NinjaScriptParameters (49326) and NinjaScriptStrategyParameters (50508) read different
		/// keys. They can hold different texts, and editing one id never changes what the other
		/// returns.
		/// </summary>
		public static string NinjaScriptParameters
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49326), resourceCulture);
		}

		/// <summary>
		/// Each sample strategy has a description property in this run (49372 to 49878) and a
		/// matching name property further down. The two are independent lookups, so changing one id
		/// leaves the other untouched.
		/// </summary>
		public static string NinjaScriptStrategyDescriptionSampleATMStrategy
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49372), resourceCulture);
		}

		public static string NinjaScriptStrategyDescriptionSampleCustomPerformance
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49470), resourceCulture);
		}

		public static string NinjaScriptStrategyDescriptionSampleFramework
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49580), resourceCulture);
		}

		public static string NinjaScriptStrategyDescriptionSampleMACrossOver
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49674), resourceCulture);
		}

		public static string NinjaScriptStrategyDescriptionSampleMultiInstrument
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49772), resourceCulture);
		}

		public static string NinjaScriptStrategyDescriptionSampleMultiTimeFrame
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49878), resourceCulture);
		}

		/// <summary>
		/// The name properties for the samples run from 49982 to 50418. For example,
		/// SampleMACrossOver reads 49674 for its description and 50242 for its name.
		/// </summary>
		public static string NinjaScriptStrategyNameSampleATMStrategy
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(49982), resourceCulture);
		}

		public static string NinjaScriptStrategyNameSampleCustomPerformance
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50066), resourceCulture);
		}

		public static string NinjaScriptStrategyNameSampleFramework
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50162), resourceCulture);
		}

		public static string NinjaScriptStrategyNameSampleMACrossOver
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50242), resourceCulture);
		}

		public static string NinjaScriptStrategyNameSampleMultiInstrument
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50326), resourceCulture);
		}

		public static string NinjaScriptStrategyNameSampleMultiTimeFrame
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50418), resourceCulture);
		}

		public static string NinjaScriptStrategyParameters
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50508), resourceCulture);
		}

		/// <summary>
		/// The SuperDom column labels start here at 50570 and run to 50968 for
		/// NinjaScriptSuperDomColumnVolume, following the same getter pattern as every property
		/// above.
		/// </summary>
		public static string NinjaScriptSuperDomColumnApq
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50570), resourceCulture);
		}

		/// <summary>
		/// This property only supplies message text. The getter raises no error of its own, and any
		/// reporting of the message is left to the code that reads it.
		/// </summary>
		public static string NinjaScriptSuperDomColumnBaseInitializeBarsPoolError
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50630), resourceCulture);
		}

		/// <summary>
		/// The description of the notes column (50738) and its label (50824) are separate keys. A
		/// caller showing both makes two independent reads, each resolved through resourceCulture.
		/// </summary>
		public static string NinjaScriptSuperDomColumnDescriptionNotes
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50738), resourceCulture);
		}

		public static string NinjaScriptSuperDomColumnNotes
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50824), resourceCulture);
		}

		public static string NinjaScriptSuperDomColumnProfitAndLoss
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50888), resourceCulture);
		}

		public static string NinjaScriptSuperDomColumnVolume
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(50968), resourceCulture);
		}

		/// <summary>
		/// resourceCulture is read on every call rather than captured once. If that field changes,
		/// the next read of this property, and of every other property in the block, returns text
		/// for the new culture with no reset needed.
		/// </summary>
		public static string NumStdDev
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(51034), resourceCulture);
		}

		public static string OffsetMultiplier
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(51056), resourceCulture);
		}

		public static string Opacity
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(51092), resourceCulture);
		}

		/// <summary>
		/// With only a get accessor, the text cannot be assigned through this property. Changing
		/// what it returns means changing the resources stored under the key for 51110, or the id
		/// itself.
		/// </summary>
		public static string PerformanceMetricSampleCumProfit
		{
			 [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get => ResourceManager.GetString(StringTable.Get(51110), resourceCulture);
		}
	}
}
