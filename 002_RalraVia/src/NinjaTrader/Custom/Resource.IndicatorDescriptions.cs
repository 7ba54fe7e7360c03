/*
 * Serves indicator descriptions and indicator names as static, read-only string properties of the
 * partial class Resource, each fetched from a resource lookup on every read. Every getter here
 * works the same way. It passes one fixed numeric id to StringTable.Get to obtain a key, then
 * hands that key and resourceCulture to ResourceManager.GetString and returns the result. None of
 * the properties keeps a field or cache, so reading one twice repeats both calls. They can be read
 * in any order and do not depend on each other; they share only ResourceManager, resourceCulture
 * and the id-to-key mapping inside StringTable.
 */
namespace NinjaTrader.Custom
{
	public partial class Resource {

		/// <summary>
		/// Opens the description properties. The string this property returns is chosen only by the
		/// id given to StringTable.Get, not by the property's name. Renaming the property leaves
		/// its text unchanged, while editing the id makes it read a different entry.
		/// </summary>
		public static string NinjaScriptIndicatorDescriptionKeyReversalUp 
		{
			// MethodImplOptions.NoInlining stops the JIT from copying this getter's body into its
			// callers, so each read is a real call to this method. Every getter listed here
			// carries the same attribute, and a property added to the list keeps that behaviour
			// only if it carries the attribute as well.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The resource key is not a literal. It comes from StringTable.Get with a numeric
				// id, and that number alone decides which entry is read. resourceCulture is passed
				// unchanged as the second argument of every lookup in this class, so all
				// properties resolve against whatever that member holds at the moment of the read.
				// The getter adds no fallback of its own: whatever GetString returns for a missing
				// or untranslated key reaches the caller as is.
				return ResourceManager.GetString(StringTable.Get(23010), resourceCulture);
			}
		}

		/// <summary>
		/// A read traces as follows. StringTable.Get(23102) produces a key, GetString resolves that
		/// key for resourceCulture, and the resulting string goes back to the caller. A second read
		/// runs the same two calls again, because no result is stored anywhere.
		/// </summary>
		public static string NinjaScriptIndicatorDescriptionLinReg 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Down the list the ids rise in declaration order: 23102 here comes after 23010
				// above and before 23180 below. Two properties given the same id would return
				// identical text, so a new id has to differ from every id already used in this
				// list.
				return ResourceManager.GetString(StringTable.Get(23102), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionLinRegIntercept 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23180), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionLinRegSlope 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// LinRegSlope and LinRegIntercept share a name prefix but use separate ids, 23276
				// and 23180, so each can carry its own text. Nothing in the code connects them
				// besides their names.
				return ResourceManager.GetString(StringTable.Get(23276), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMACD 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Arguments are evaluated left to right. StringTable.Get(23364) runs first, then
				// resourceCulture is read, and only after that does GetString run. If
				// StringTable.Get throws, GetString is never called.
				return ResourceManager.GetString(StringTable.Get(23364), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMAEnvelopes 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23438), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMAMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23526), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMAX 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23600), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMFI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23672), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMIN 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// No getter here catches exceptions. An exception thrown by StringTable.Get or by
				// GetString passes straight out of this property to the code that read it.
				return ResourceManager.GetString(StringTable.Get(23744), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionMomentum 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23816), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionNBarsDown 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The property has only a get accessor, so callers cannot assign a description. To
				// change the text a caller sees, change the resource entry selected by 23898
				// instead of this code.
				return ResourceManager.GetString(StringTable.Get(23898), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionNBarsUp 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(23982), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionOBV 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24062), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionParabolicSAR 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The property is static, so no instance of Resource is needed. Reading
				// Resource.NinjaScriptIndicatorDescriptionParabolicSAR is enough to trigger the
				// lookup with id 24134.
				return ResourceManager.GetString(StringTable.Get(24134), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionPFE 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24224), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionPivots 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24296), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionPPO 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24374), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionPriceOscillator 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24446), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionPriorDayOHLC 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Like every other getter, PriorDayOHLC reads the result of StringTable.Get(24542)
				// only once and passes it on directly. No local variable keeps the key, so it is
				// not available for logging or checks within the getter.
				return ResourceManager.GetString(StringTable.Get(24542), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRange 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24632), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRangeCounter 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The getter writes no state. Concurrent reads of RangeCounter, or of any other
				// property here, can affect each other only through ResourceManager, StringTable
				// and resourceCulture, not through this code.
				return ResourceManager.GetString(StringTable.Get(24708), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRegressionChannel 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24798), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRIND 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24898), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionROC 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(24972), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRSI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The returned string is neither trimmed, formatted nor checked for emptiness.
				// Code that displays the RSI description gets exactly what GetString returned for
				// the key from id 25044.
				return ResourceManager.GetString(StringTable.Get(25044), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRSquared 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25116), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRSS 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25198), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionRVI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25270), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionSMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25342), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionStdDev 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// StdDev and StdError sit next to each other with ids 25414 and 25492. Swapping
				// these two numbers would exchange the texts the two properties return, and
				// neither the compiler nor this code would notice.
				return ResourceManager.GetString(StringTable.Get(25414), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionStdError 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25492), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionStochastics 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25574), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionStochasticsFast 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// StochasticsFast uses 25662, Stochastics above uses 25574 and StochRSI below uses
				// 25758. The similar names do not lead to shared text; each property reads only
				// the entry behind its own id.
				return ResourceManager.GetString(StringTable.Get(25662), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionStochRSI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25758), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionSUM 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25840), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionSwing 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(25912), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionT3 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A name that begins with a digit after the prefix changes nothing here. T3
				// follows the same pattern, with id 25988 between Swing's 25912 and TEMA's 26058.
				return ResourceManager.GetString(StringTable.Get(25988), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTEMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26058), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTickCounter 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26132), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26220), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTRIX 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The lookup cost is paid on every read. Code that reads the TRIX description
				// inside a loop calls StringTable.Get(26292) and GetString once per iteration,
				// unless the caller stores the result itself.
				return ResourceManager.GetString(StringTable.Get(26292), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTSF 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26366), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionTSI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26438), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionUltimateOscillator 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26510), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26612), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVOL 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// VOL and VOLMA, the next property, differ only by a suffix but read ids 26684 and
				// 26756. The code treats them as unrelated entries.
				return ResourceManager.GetString(StringTable.Get(26684), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVOLMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26756), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVolumeCounter 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(26832), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVolumeOscillator 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Each getter consists of one return statement with no branch. Every read of
				// VolumeOscillator therefore goes through the same path, with id 26924, and the
				// code has no case in which it skips the lookup.
				return ResourceManager.GetString(StringTable.Get(26924), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVolumeProfile 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27022), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVolumeUpDown 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27114), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVolumeZones 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27204), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVROC 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// VROC uses 27292, and VWMA below uses 27366. Keeping one id per property is the
				// only thing that stops two descriptions here from resolving to the same resource
				// entry.
				return ResourceManager.GetString(StringTable.Get(27292), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionVWMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27366), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionWilliamsR 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27440), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionWMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27524), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionZigZag 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// ZigZag follows the same single-call pattern with id 27596. Its text depends on
				// nothing besides that id, the key StringTable maps it to and resourceCulture.
				return ResourceManager.GetString(StringTable.Get(27596), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorDescriptionZLEMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Last of the description properties, with id 27674. The name properties that
				// follow continue the rising sequence at 27750.
				return ResourceManager.GetString(StringTable.Get(27674), resourceCulture);
			}
		}

		/// <summary>
		/// The name properties begin here. Their getters are identical in form to the description
		/// getters, so what separates a name from a description lives only in the id and the
		/// resource entry it selects, not in any logic.
		/// </summary>
		public static string NinjaScriptIndicatorNameADL 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The read traces as StringTable.Get(27750), then GetString with that key and
				// resourceCulture, then a return to the caller. A name property is looked up
				// exactly as a description property is.
				return ResourceManager.GetString(StringTable.Get(27750), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameADX 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27808), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameADXR 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27866), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameAPZ 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// APZ reads id 27926. Changing that number alone would make this name property
				// return some other entry's text without any compile error.
				return ResourceManager.GetString(StringTable.Get(27926), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameAroon 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(27984), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameAroonOscillator 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// AroonOscillator uses 28046 and Aroon above uses 27984. Because the ids differ,
				// the two display strings can be changed independently in the resources.
				return ResourceManager.GetString(StringTable.Get(28046), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameATR 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28128), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameBarTimer 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// BarTimer, with id 28186, has no description counterpart in this list. Each
				// property stands alone, and none of them reads another.
				return ResourceManager.GetString(StringTable.Get(28186), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameBollinger 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28254), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameBOP 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28324), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameBuySellPressure 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28382), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameBuySellVolume 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28464), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameCandlestickPattern 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// CandlestickPattern resolves id 28542 on every read. Like each getter here, it
				// keeps no earlier result, so an updated resource entry shows up on the next read.
				return ResourceManager.GetString(StringTable.Get(28542), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameCCI 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28630), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameChaikinMoneyFlow 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28688), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameChaikinOscillator 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28772), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameChaikinVolatility 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The three Chaikin name properties use 28688, 28772 and 28858. Their shared
				// prefix in code has no effect on which entries they read.
				return ResourceManager.GetString(StringTable.Get(28858), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameCMO 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(28944), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameConstantLines 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(29002), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameCurrentDayOHL 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// CurrentDayOHL (29080) and the description property PriorDayOHLC (24542) have
				// similar names but sit in different groups with unrelated ids.
				return ResourceManager.GetString(StringTable.Get(29080), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameCustomPlotSample 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(29158), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameDarvas 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ResourceManager.GetString(StringTable.Get(29242), resourceCulture);
			}
		}

		public static string NinjaScriptIndicatorNameDEMA 
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Ends the list with the largest id, 29306. It reads its text the same way as
				// every property above it, through one StringTable.Get call and one GetString call
				// per read.
				return ResourceManager.GetString(StringTable.Get(29306), resourceCulture);
			}
		}
	}
}
