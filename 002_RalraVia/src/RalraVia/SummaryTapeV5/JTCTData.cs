/*
 * Holds the display, alert and sound settings of a summary tape window as one object that can be
 * saved, restored and copied. Each setting lives in a private field behind a plain get/set
 * property, and apart from serialization nothing in the class reads the values. Saving goes
 * through GetObjectData, which writes every field under a fixed string key. Loading goes through
 * the serialization constructor, which reads the same keys back. DeepClone chains the two through
 * a BinaryFormatter in memory, so a copy is a full save-and-load round trip rather than a
 * field-by-field copy.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;


namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// Marking the class [Serializable] and implementing ISerializable makes BinaryFormatter call
    /// GetObjectData on save and the (SerializationInfo, StreamingContext) constructor on load,
    /// instead of copying fields by reflection. Those two members must therefore list the same keys
    /// with matching types.
    /// </summary>
    [Serializable]
    public class JTCTData : ISerializable
    {
        #region Variables

        /// <summary>
        /// The text font is saved under the key "_Font", which matches neither this field name nor
        /// the TextFontJT property.
        /// </summary>
        private JTSerializableFont        _TextFontJT;
        /// <summary>
        /// Saved under the key "AlwaysOnTop", without the underscore.
        /// </summary>
        private bool       _AlwaysOnTop;
        #region General
        /// <summary>
        /// Initial values here are overwritten by the assignments in both constructors, so the
        /// constructor bodies decide the real default (70 rows here). A changed initializer alone
        /// has no effect.
        /// </summary>
        private int _NumRows = 70;
        /// <summary>
        /// Defaults to 1. No range is checked on set or load.
        /// </summary>
        private int _DType = 1;
        private int _LeastSignificantDigits = 0;
        /// <summary>
        /// Defaults to 1, and like the other ints it is stored as given, with no bounds.
        /// </summary>
        private int _ColumnSpacing = 1;
        private int _DepthMult = 1;
        /// <summary>
        /// ResetDelta is saved under "ResetDelta" without the underscore. The five int fields above
        /// keep their underscore in their keys.
        /// </summary>
        private bool _ResetDelta = true;
        private bool _ShowDepth = false;
        /// <summary>
        /// Defaults to 25 and is saved under "MaxPrints".
        /// </summary>
        private int _MaxPrints = 25;
        #endregion

        #region Divergence Alert
        /// <summary>
        /// Start of the divergence alert group: an enable flag, two sound path strings, a minimum
        /// threshold, a plot flag and two colors. The iceberg and large-quantity groups below have
        /// the same shape.
        /// </summary>
        private bool _DivergenceAlert = false;
        private string _BearDivAlertWav;
        private string _BullDivAlertWav;
        /// <summary>
        /// The threshold defaults to 0. No lower or upper bound is checked on set or load.
        /// </summary>
        private int _DivAlertMin = 0;
        private bool _PlotDivergence = false;
        /// <summary>
        /// Defaults are Cyan for bullish and Red for bearish, assigned in the constructors.
        /// </summary>
        private JTSerializableColor _BullishDivergenceColorJT;
        private JTSerializableColor _BearishDivergenceColorJT; 
        #endregion // Divergence Alert

        #region Iceberg Print Alert
        /// <summary>
        /// Iceberg group, same layout as the divergence group. Each of its keys drops the
        /// underscore.
        /// </summary>
        private bool _IcebergAlert = false;
        private string _AskIcebergAlertWav;
        private string _BidIcebergAlertWav;
        /// <summary>
        /// The key string "IceberAlertMinQty" matches this field's spelling exactly. Any change to
        /// the key would stop finding values written under the old one.
        /// </summary>
        private int _IceberAlertMinQty = 0;
        private bool _PlotIceberg = false;
        /// <summary>
        /// Defaults are Aqua for bid and Red for ask.
        /// </summary>
        private JTSerializableColor _BidIcebergColorJT;
        private JTSerializableColor _AskIcebergColorJT;  
        #endregion // Iceberg Print Alert

        #region Large Quantity Print Alert
        /// <summary>
        /// Large-quantity group, same layout as the other two alert groups.
        /// </summary>
        private bool _LargeQtyAlert = false;
        private string _AskLargeQtyAlertWav;
        private string _BidLargeQtyAlertWav;
        /// <summary>
        /// Defaults to 0 and is stored unchecked, so a negative value round-trips as is.
        /// </summary>
        private int _LargeQtyMin = 0;
        private bool _PlotLargeQty = false;
        /// <summary>
        /// Defaults are Red for bid and Cyan for ask, which is the reverse of the iceberg pairing.
        /// </summary>
        private JTSerializableColor _BidLargeQtyColorJT;
        private JTSerializableColor _AskLargeQtyColorJT;
        #endregion // Large Quantity Print Alert

        #region SoundFiles
        /// <summary>
        /// A second set of six sound path strings, kept and saved separately from the *Wav fields
        /// above. Nothing in this class links the two sets.
        /// </summary>
        private string _DivergenceBullishAudio;
        private string _DivergenceBearishAudio;
        private string _IcebergBidAudio;
        private string _IcebergAskAudio;
        private string _LargeQtyBidAudio;
        private string _LargeQtyAskAudio;
        #endregion

        #region Colors
        /// <summary>
        /// Defaults are Chartreuse for up, Red for down, White for current and Black for
        /// background. Their keys keep the JT suffix, unlike the alert color keys.
        /// </summary>
        private JTSerializableColor _UpTickColorJT;
        private JTSerializableColor _DownTickColorJT;
        private JTSerializableColor _CurrentColorJT;
        private JTSerializableColor _BackgroundColorJT;
        #endregion   
 
        #endregion

        #region Constructor and Serialize/Deserialize methods
        // ******************************************************************
        //                     Constructor section
        // ******************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCTData()
        {
            // Every field is set explicitly here. This repeats the initializers and supplies the
            // font and color objects, which have no initializer. Afterwards no string field is
            // null, and the font and all ten colors each hold a newly constructed value.
            _TextFontJT = new JTSerializableFont("Verdana", 8.25f, FontStyle.Regular);
            _AlwaysOnTop = false;
            _NumRows = 70;
            _DType = 1;
            _LeastSignificantDigits = 0;
            _ColumnSpacing = 1;
            _DepthMult = 1;
            _ResetDelta = true;
            _DivergenceAlert = false;
            _BearDivAlertWav = String.Empty;
            _BullDivAlertWav = String.Empty;
            _ShowDepth = false;
            _MaxPrints = 25;
            _IcebergAlert = false;
            _AskIcebergAlertWav = String.Empty;
            _BidIcebergAlertWav = String.Empty;
            _IceberAlertMinQty = 0;
            _PlotIceberg = false;
            _BidIcebergColorJT = new JTSerializableColor(Color.Aqua);
            _AskIcebergColorJT = new JTSerializableColor(Color.Red);  
            _DivAlertMin = 0;
            _PlotDivergence = false;
            _BullishDivergenceColorJT = new JTSerializableColor(Color.Cyan);
            _BearishDivergenceColorJT = new JTSerializableColor(Color.Red);
            _LargeQtyAlert = false;
            _AskLargeQtyAlertWav = String.Empty;
            _BidLargeQtyAlertWav = String.Empty;
            _LargeQtyMin = 0;
            _PlotLargeQty = false;
            _BidLargeQtyColorJT = new JTSerializableColor(Color.Red);
            _AskLargeQtyColorJT = new JTSerializableColor(Color.Cyan);

            _DivergenceBullishAudio = String.Empty;
            _DivergenceBearishAudio = String.Empty;
            _IcebergAskAudio = String.Empty;
            _IcebergBidAudio = String.Empty;
            _LargeQtyAskAudio = String.Empty;
            _LargeQtyBidAudio = String.Empty;

            _UpTickColorJT    = new JTSerializableColor(Color.Chartreuse);
            _DownTickColorJT  = new JTSerializableColor(Color.Red);
            _CurrentColorJT   = new JTSerializableColor(Color.White);
            _BackgroundColorJT = new JTSerializableColor(Color.Black);
        }

        // ******************************************************************
        //                     Add Serialization Constructor section
        // ******************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCTData(SerializationInfo info, StreamingContext context)
        {
            // Starts from the same defaults as the parameterless constructor, then replaces each
            // one with the stored value. SerializationInfo.GetValue throws when a key is absent,
            // so data lacking any key fails to load rather than falling back to the default set
            // here.
            _TextFontJT = new JTSerializableFont("Verdana", 8.25f, FontStyle.Regular);
            _AlwaysOnTop = false;
            _NumRows = 70;
            _DType = 1;
            _LeastSignificantDigits = 0;
            _ColumnSpacing = 1;
            _DepthMult = 1;
            _ResetDelta = true;
            _DivergenceAlert = false;
            _BearDivAlertWav = String.Empty;
            _BullDivAlertWav = String.Empty;
            _ShowDepth = false;
            _MaxPrints = 25;
            _IcebergAlert = false;
            _AskIcebergAlertWav = String.Empty;
            _BidIcebergAlertWav = String.Empty;
            _IceberAlertMinQty = 0;
            _PlotIceberg = false;
            _BidIcebergColorJT = new JTSerializableColor(Color.Aqua);
            _AskIcebergColorJT = new JTSerializableColor(Color.Red);
            _DivAlertMin = 0;
            _PlotDivergence = false;
            _BullishDivergenceColorJT = new JTSerializableColor(Color.Cyan);
            _BearishDivergenceColorJT = new JTSerializableColor(Color.Red);
            _LargeQtyAlert = false;
            _AskLargeQtyAlertWav = String.Empty;
            _BidLargeQtyAlertWav = String.Empty;
            _LargeQtyMin = 0;
            _PlotLargeQty = false;
            _BidLargeQtyColorJT = new JTSerializableColor(Color.Red);
            _AskLargeQtyColorJT = new JTSerializableColor(Color.Cyan);

            _DivergenceBullishAudio = String.Empty;
            _DivergenceBearishAudio = String.Empty;
            _IcebergAskAudio = String.Empty;
            _IcebergBidAudio = String.Empty;
            _LargeQtyAskAudio = String.Empty;
            _LargeQtyBidAudio = String.Empty;
            _UpTickColorJT = new JTSerializableColor(Color.Chartreuse);
            _DownTickColorJT = new JTSerializableColor(Color.Red);
            _CurrentColorJT = new JTSerializableColor(Color.White);
            _BackgroundColorJT = new JTSerializableColor(Color.Black);

            // Each read must use the same key string GetObjectData writes, e.g. "_Font" for the
            // text font. The returned object is cast to the field type.
            this._TextFontJT = (JTSerializableFont)info.GetValue("_Font", typeof(JTSerializableFont));
            this._AlwaysOnTop = (bool)info.GetValue("AlwaysOnTop", typeof(bool));


            // These five int keys keep the leading underscore, as does "_Font". Every later key
            // drops it.
            this._NumRows = (int)info.GetValue("_NumRows", typeof(int));
            this._DType = (int)info.GetValue("_DType", typeof(int));
            this._LeastSignificantDigits = (int)info.GetValue("_LeastSignificantDigits", typeof(int));
            this._ColumnSpacing = (int)info.GetValue("_ColumnSpacing", typeof(int));
            this._DepthMult = (int)info.GetValue("_DepthMult", typeof(int));
            // From here on, keys have no underscore and mostly equal the property names.
            this._ResetDelta = (bool)info.GetValue("ResetDelta", typeof(bool));
            this._DivergenceAlert = (bool)info.GetValue("DivergenceAlert", typeof(bool));
            this._BearDivAlertWav = (string)info.GetValue("BearDivAlertWav", typeof(string));
            this._BullDivAlertWav = (string)info.GetValue("BullDivAlertWav", typeof(string));
            this._ShowDepth = (bool)info.GetValue("ShowDepth", typeof(bool));
            this._MaxPrints = (int)info.GetValue("MaxPrints", typeof(int));
            this._IcebergAlert = (bool)info.GetValue("IcebergAlert", typeof(bool));
            this._AskIcebergAlertWav = (string)info.GetValue("AskIcebergAlertWav", typeof(string));
            this._BidIcebergAlertWav = (string)info.GetValue("BidIcebergAlertWav", typeof(string));
            this._IceberAlertMinQty = (int)info.GetValue("IceberAlertMinQty", typeof(int));
            this._PlotIceberg = (bool)info.GetValue("PlotIceberg", typeof(bool));
            // Alert color keys drop the JT suffix of their fields, e.g. field _BidIcebergColorJT
            // is read from "BidIcebergColor".
            this._BidIcebergColorJT = (JTSerializableColor)info.GetValue("BidIcebergColor", typeof(JTSerializableColor));
            this._AskIcebergColorJT = (JTSerializableColor)info.GetValue("AskIcebergColor", typeof(JTSerializableColor));
            this._DivAlertMin = (int)info.GetValue("DivAlertMin", typeof(int));
            this._PlotDivergence = (bool)info.GetValue("PlotDivergence", typeof(bool));
            this._BullishDivergenceColorJT = (JTSerializableColor)info.GetValue("BullishDivergenceColor", typeof(JTSerializableColor));
            this._BearishDivergenceColorJT = (JTSerializableColor)info.GetValue("BearishDivergenceColor", typeof(JTSerializableColor));
            this._LargeQtyAlert = (bool)info.GetValue("LargeQtyAlert", typeof(bool));
            this._AskLargeQtyAlertWav = (string)info.GetValue("AskLargeQtyAlertWav", typeof(string));
            this._BidLargeQtyAlertWav = (string)info.GetValue("BidLargeQtyAlertWav", typeof(string));
            this._LargeQtyMin = (int)info.GetValue("LargeQtyMin", typeof(int));
            this._PlotLargeQty = (bool)info.GetValue("PlotLargeQty", typeof(bool));
            this._BidLargeQtyColorJT = (JTSerializableColor)info.GetValue("BidLargeQtyColor", typeof(JTSerializableColor));
            this._AskLargeQtyColorJT = (JTSerializableColor)info.GetValue("AskLargeQtyColor", typeof(JTSerializableColor));

            // The six audio paths are read after the alert groups. Read order does not matter,
            // because SerializationInfo looks values up by name.
            this._DivergenceBullishAudio = (string)info.GetValue("DivergenceBullishAudio", typeof(string));
            this._DivergenceBearishAudio = (string)info.GetValue("DivergenceBearishAudio", typeof(string));
            this._IcebergBidAudio = (string)info.GetValue("IcebergBidAudio", typeof(string));
            this._IcebergAskAudio = (string)info.GetValue("IcebergAskAudio", typeof(string));
            this._LargeQtyBidAudio = (string)info.GetValue("LargeQtyBidAudio", typeof(string));
            this._LargeQtyAskAudio = (string)info.GetValue("LargeQtyAskAudio", typeof(string));

            // Tape color keys carry the JT suffix, e.g. "UpTickColorJT", matching the strings in
            // GetObjectData.
            this._UpTickColorJT = (JTSerializableColor)info.GetValue("UpTickColorJT", typeof(JTSerializableColor));
            this._DownTickColorJT = (JTSerializableColor)info.GetValue("DownTickColorJT", typeof(JTSerializableColor));
            this._CurrentColorJT = (JTSerializableColor)info.GetValue("CurrentColorJT", typeof(JTSerializableColor));
            this._BackgroundColorJT = (JTSerializableColor)info.GetValue("BackgroundColorJT", typeof(JTSerializableColor));
        }
 
        // ******************************************************************
        //                 Add Serialization GetObjectData section
        // ******************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes every field under its key. A write without a matching read in the
            // serialization constructor leaves that field at its default after loading. A read
            // without a matching write makes loading throw.
            info.AddValue("_Font", this._TextFontJT);
            info.AddValue("AlwaysOnTop", this._AlwaysOnTop);

            // Keys "_NumRows" through "_DepthMult" keep the underscore. Renaming one breaks
            // reading previously saved data.
            info.AddValue("_NumRows", this._NumRows);
            info.AddValue("_DType", this._DType);
            info.AddValue("_LeastSignificantDigits", this._LeastSignificantDigits);
            info.AddValue("_ColumnSpacing", this._ColumnSpacing);
            info.AddValue("_DepthMult", this._DepthMult);
            info.AddValue("ResetDelta", this._ResetDelta);
            info.AddValue("DivergenceAlert", this._DivergenceAlert);
            // Null strings are accepted here and come back as null. The non-null defaults of the
            // constructors therefore hold only until a null is set and saved.
            info.AddValue("BearDivAlertWav", this._BearDivAlertWav);
            info.AddValue("BullDivAlertWav", this._BullDivAlertWav);
            info.AddValue("ShowDepth", this._ShowDepth);
            info.AddValue("MaxPrints", this._MaxPrints);
            info.AddValue("IcebergAlert", this._IcebergAlert);
            info.AddValue("AskIcebergAlertWav", this._AskIcebergAlertWav);
            info.AddValue("BidIcebergAlertWav", this._BidIcebergAlertWav);
            info.AddValue("IceberAlertMinQty", this._IceberAlertMinQty);
            info.AddValue("PlotIceberg", this._PlotIceberg);
            // Font and color values are passed to the formatter as nested objects, so their own
            // types must be serializable for a save to succeed.
            info.AddValue("BidIcebergColor", this._BidIcebergColorJT);
            info.AddValue("AskIcebergColor", this._AskIcebergColorJT);
            info.AddValue("DivAlertMin", this._DivAlertMin);
            info.AddValue("PlotDivergence", this._PlotDivergence);
            info.AddValue("BullishDivergenceColor", this._BullishDivergenceColorJT);
            info.AddValue("BearishDivergenceColor", this._BearishDivergenceColorJT);
            info.AddValue("LargeQtyAlert", this._LargeQtyAlert);
            info.AddValue("AskLargeQtyAlertWav", this._AskLargeQtyAlertWav);
            info.AddValue("BidLargeQtyAlertWav", this._BidLargeQtyAlertWav);
            info.AddValue("LargeQtyMin", this._LargeQtyMin);
            info.AddValue("PlotLargeQty", this._PlotLargeQty);
            info.AddValue("BidLargeQtyColor", this._BidLargeQtyColorJT);
            info.AddValue("AskLargeQtyColor", this._AskLargeQtyColorJT);

            // Audio paths are written alongside the *Wav strings, each under its own key.
            info.AddValue("DivergenceBullishAudio", this._DivergenceBullishAudio);
            info.AddValue("DivergenceBearishAudio", this._DivergenceBearishAudio);
            info.AddValue("IcebergBidAudio", this._IcebergBidAudio);
            info.AddValue("IcebergAskAudio", this._IcebergAskAudio);
            info.AddValue("LargeQtyBidAudio", this._LargeQtyBidAudio);
            info.AddValue("LargeQtyAskAudio", this._LargeQtyAskAudio);

            // Written last. Order has no effect, since values are matched by key on load.
            info.AddValue("UpTickColorJT", this._UpTickColorJT);
            info.AddValue("DownTickColorJT", this._DownTickColorJT);
            info.AddValue("CurrentColorJT", this._CurrentColorJT);
            info.AddValue("BackgroundColorJT", this._BackgroundColorJT);
        }

        // ******************************************************************
        //                        Deep Clone method
        // ******************************************************************
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCTData DeepClone()
        {
            // Copies by serializing into a memory stream and reading back, which runs
            // GetObjectData and then the serialization constructor. The clone gets newly
            // deserialized font and color values, so later changes to them in one object do not
            // reach the other.
            using (MemoryStream lMemStream = new MemoryStream())
            {
                // The formatter is created per call and kept local, so no state carries over
                // between clones.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinaryFormatter =
                                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // Writes this object and its nested font and color values into the stream through
                // GetObjectData.
                lBinaryFormatter.Serialize(lMemStream, this);
                // Rewinds the stream. Without it, Deserialize would start reading at the end of
                // the written data and fail.
                lMemStream.Position = 0;

                // The formatter returns object, hence the cast. The stream is disposed when the
                // using block exits after the clone is built.
                return (JTCTData)lBinaryFormatter.Deserialize(lMemStream);
            }
        }
        #endregion

        #region Acessors

        /// <summary>
        /// Property names differ from both field names and keys: TextFontJT wraps _TextFontJT,
        /// which is saved as "_Font".
        /// </summary>
        public JTSerializableFont TextFontJT
        {
            // Every accessor in this class carries NoInlining, which stops the JIT from inlining
            // it into callers. Each body only reads or writes its field.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _TextFontJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _TextFontJT = value; }
        }

        /// <summary>
        /// Setting the value only stores it. Nothing in this class reacts to the change.
        /// </summary>
        public bool AlwaysOnTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AlwaysOnTop; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AlwaysOnTop = value; }
        }

        // General
        public int NumRows
        {
            // The setter stores any int, including zero or negatives. The default is 70.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _NumRows; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _NumRows = value; }
        }

        /// <summary>
        /// Default 1, unchecked on set.
        /// </summary>
        public int DType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DType = value; }
        }

        /// <summary>
        /// Default 0, unchecked on set.
        /// </summary>
        public int LeastSignificantDigits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LeastSignificantDigits; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LeastSignificantDigits = value; }
        }
        
        // ColumnSpacing
        public int ColumnSpacing
        {
            // Default 1, saved under "_ColumnSpacing".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ColumnSpacing; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ColumnSpacing = value; }
        }

        // Depth Multiplier
        public int DepthMult
        {
            // Default 1, saved under "_DepthMult".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DepthMult; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DepthMult = value; }
        }

        /// <summary>
        /// Defaults to true, unlike every other bool in this class, which defaults to false.
        /// </summary>
        public bool ResetDelta
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ResetDelta; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ResetDelta = value; }
        }
        /// <summary>
        /// Defaults to false and is saved under "ShowDepth".
        /// </summary>
        public bool ShowDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ShowDepth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ShowDepth = value; }
        }
        /// <summary>
        /// Default 25, saved under "MaxPrints".
        /// </summary>
        public int MaxPrints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _MaxPrints; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _MaxPrints = value; }
        }

        // Divergence Alert
        public bool DivergenceAlert
        {
            // Enable flag for the divergence group, default false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DivergenceAlert; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DivergenceAlert = value; }
        }
        /// <summary>
        /// String setters accept null. A null set here is saved and restored as null.
        /// </summary>
        public string BearDivAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BearDivAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BearDivAlertWav = value; }
        }
        public string BullDivAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BullDivAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BullDivAlertWav = value; }
        }
        /// <summary>
        /// Minimum for the divergence group, default 0, no bounds enforced.
        /// </summary>
        public int DivAlertMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DivAlertMin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DivAlertMin = value; }
        }
        /// <summary>
        /// Plot flag, independent of the DivergenceAlert flag. Each is stored and saved separately.
        /// </summary>
        public bool PlotDivergence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _PlotDivergence; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PlotDivergence = value; }
        }

        /// <summary>
        /// The property name drops the JT suffix of its field. The key "BullishDivergenceColor"
        /// follows the property name.
        /// </summary>
        public JTSerializableColor BullishDivergenceColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BullishDivergenceColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BullishDivergenceColorJT = value; }
        }
        public JTSerializableColor BearishDivergenceColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BearishDivergenceColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BearishDivergenceColorJT = value; }
        }

        // Iceberg Print Alert
        public bool IcebergAlert
        {
            // Enable flag for the iceberg group, default false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IcebergAlert; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IcebergAlert = value; }
        }
        /// <summary>
        /// Any string, including empty or null, is stored. The constructors start it as
        /// String.Empty.
        /// </summary>
        public string AskIcebergAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AskIcebergAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AskIcebergAlertWav = value; }
        }
        public string BidIcebergAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BidIcebergAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BidIcebergAlertWav = value; }
        }
        /// <summary>
        /// Minimum quantity, default 0. Negatives are stored as given.
        /// </summary>
        public int IceberAlertMinQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IceberAlertMinQty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IceberAlertMinQty = value; }
        }
        public bool PlotIceberg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _PlotIceberg; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PlotIceberg = value; }
        }
        /// <summary>
        /// Wraps _BidIcebergColorJT and is saved as "BidIcebergColor". The default is Aqua.
        /// </summary>
        public JTSerializableColor BidIcebergColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BidIcebergColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BidIcebergColorJT = value; }
        }
        public JTSerializableColor AskIcebergColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AskIcebergColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AskIcebergColorJT = value; }
        }

        // Large Quantity Print Alert
        public bool LargeQtyAlert
        {
            // Enable flag for the large-quantity group, default false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LargeQtyAlert; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LargeQtyAlert = value; }
        }
        /// <summary>
        /// Stored unchecked, like every other string property here.
        /// </summary>
        public string AskLargeQtyAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AskLargeQtyAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AskLargeQtyAlertWav = value; }
        }
        public string BidLargeQtyAlertWav
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BidLargeQtyAlertWav; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BidLargeQtyAlertWav = value; }
        }
        /// <summary>
        /// Minimum quantity, default 0, stored without bounds.
        /// </summary>
        public int LargeQtyMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LargeQtyMin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LargeQtyMin = value; }
        }
        public bool PlotLargeQty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _PlotLargeQty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PlotLargeQty = value; }
        }
        /// <summary>
        /// The default is Red, while the ask side defaults to Cyan.
        /// </summary>
        public JTSerializableColor BidLargeQtyColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BidLargeQtyColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BidLargeQtyColorJT = value; }
        }
        public JTSerializableColor AskLargeQtyColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AskLargeQtyColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AskLargeQtyColorJT = value; }
        }

        // Sound Files
        public string DivergenceBullishAudio
        {
            // Independent of the *Wav properties above. Both sets round-trip through serialization
            // side by side.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DivergenceBullishAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DivergenceBullishAudio = value; }
        }
        public string DivergenceBearishAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DivergenceBearishAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DivergenceBearishAudio = value; }
        }
        /// <summary>
        /// Key "IcebergBidAudio" matches this property name exactly.
        /// </summary>
        public string IcebergBidAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IcebergBidAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IcebergBidAudio = value; }
        }
        public string IcebergAskAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IcebergAskAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IcebergAskAudio = value; }
        }
        /// <summary>
        /// The default is String.Empty, from both constructors.
        /// </summary>
        public string LargeQtyBidAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LargeQtyBidAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LargeQtyBidAudio = value; }
        }
        public string LargeQtyAskAudio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LargeQtyAskAudio; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LargeQtyAskAudio = value; }
        }
  
        // Colors
        public JTSerializableColor UpTickColor
        {
            // Property names drop JT while keys keep it: UpTickColor is stored as "UpTickColorJT".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _UpTickColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _UpTickColorJT = value; }
        }
        /// <summary>
        /// Defaults to Red and is saved under "DownTickColorJT".
        /// </summary>
        public JTSerializableColor DownTickColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DownTickColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DownTickColorJT = value; }
        }
        /// <summary>
        /// Defaults to White and is saved under "CurrentColorJT".
        /// </summary>
        public JTSerializableColor CurrentColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _CurrentColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _CurrentColorJT = value; }
        }
        /// <summary>
        /// Defaults to Black and is saved under "BackgroundColorJT".
        /// </summary>
        public JTSerializableColor BackgroundColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _BackgroundColorJT; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _BackgroundColorJT = value; }
        }
        #endregion
    }
}
