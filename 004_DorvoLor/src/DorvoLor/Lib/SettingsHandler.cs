/*
 * Keeps the application's settings as XML in settings.xml, inside a "DorvoLor" folder under the
 * user's Personal folder. Loading reads a root object that holds a list of named settings
 * collections and a list of global hotkeys. If the file or the folder is missing, a "Default"
 * collection is taken from a new MainForm, saved and returned. Saving creates the folder when
 * needed and overwrites the file. GetSettingsCollection copies a form's current state into one
 * collection, and errors are logged through one shared static logger instead of being thrown.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace DorvoLor.Lib
{
    public class SettingsHandler
    {
        /// <summary>
        /// One logger is shared by the static methods and by the nested root class constructor.
        /// </summary>
        private static readonly SimpleLogger logger = new SimpleLogger();

        /// <summary>
        /// Never throws. It returns the stored settings, or defaults when the file or folder is
        /// missing, or an empty root after any other error.
        /// </summary>
        public static DorvoLorSettingsClass OpenSettingsFromXml()
        {
            try
            {
                DorvoLorSettingsClass settings;
                // The folder path is built with a backslash separator, and the same expression
                // appears in SaveSettingsToXml. Change both together so that load and save use the
                // same location.
                var fileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\DorvoLor\";
                // The Xml attributes on the nested classes set the element names. Renaming them
                // means elements in existing files are no longer matched when those files are
                // read.
                var serializer = new XmlSerializer(typeof (DorvoLorSettingsClass));

                // A missing file or folder throws here and reaches the defaults branch. Malformed
                // XML makes Deserialize throw InvalidOperationException, which goes to the generic
                // error branch instead.
                using (var fs = File.OpenRead(fileName + "settings.xml"))
                    settings = (DorvoLorSettingsClass) serializer.Deserialize(fs);

                return settings;
            }
            catch (Exception ex)
            {
                // A missing file or a missing "DorvoLor" folder produces and saves defaults.
                if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
                {
                    logger.AddLog(LogEntryType.Debug, "Settings not found, loading defaults.");
                    var tempSettings = new DorvoLorSettingsClass();
                    // The default values are whatever a newly constructed MainForm reports for its
                    // properties.
                    var recoveredSettings = GetSettingsCollection(new MainForm());
                    recoveredSettings.SettingsName = "Default";
                    tempSettings.SettingsList.Add(recoveredSettings);
                    // The defaults are written at once so that the next start finds a file. If
                    // this save fails, the failure is only logged and the defaults are still
                    // returned.
                    SaveSettingsToXml(tempSettings);
                    return tempSettings;
                }
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                // For other errors, such as unreadable XML, the result's SettingsList has zero
                // entries and GlobalHotkeys is null. The existing file is left untouched, so
                // callers must handle an empty list.
                return new DorvoLorSettingsClass();
            }
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, so the caller cannot tell whether the file was
        /// written.
        /// </summary>
        public static void SaveSettingsToXml(DorvoLorSettingsClass settings)
        {
            try
            {
                var fileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\DorvoLor\";
                // File.Create does not create missing folders, so the folder is created first when
                // it is absent.
                if (!Directory.Exists(fileName)) Directory.CreateDirectory(fileName);

                var serializer = new XmlSerializer(typeof (DorvoLorSettingsClass));
                // File.Create truncates any existing settings.xml before serialization begins.
                using (var fs = File.Create(fileName + "settings.xml"))
                    serializer.Serialize(fs, settings);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The lists are assigned by reference and not copied. Later changes to the form's lists
        /// therefore show up in the returned collection until it is serialized.
        /// </summary>
        public static SettingsCollection GetSettingsCollection(MainForm ps)
        {
            // BaseIp, BasePort, LogPath, HeartBeat, Symbol and ExpiryDate are not read from the
            // form. A captured collection always has them empty, not null. Name takes the form's
            // Text caption.
            var settings = new SettingsCollection
                               {
                                   Options = ps.Options,
                                   SettingsName = ps.SettingsName,
                                   Name = ps.Text,
                                   BaseIp = string.Empty,
                                   BasePort = string.Empty,
                                   LogPath = string.Empty,
                                   HeartBeat = string.Empty,
                                   Symbol = string.Empty,
                                   ExpiryDate = string.Empty
                               };

            // The window's position and size are stored separately so that the form's bounds can
            // be written as one nested element.
            var size = new Dimensions();
            size.Top = ps.Top;
            size.Left = ps.Left;
            size.Height = ps.Height;
            size.Width = ps.Width;

            settings.Dimensions = size;
            settings.DataGridLayout = ps.DataGridLayout;

            settings.MinVol = ps.MinVol;
            settings.MidVol = ps.MidVol;
            settings.MaxVol = ps.MaxVol;
            settings.MinSoundVol = ps.MinSoundVol;
            settings.MidSoundVol = ps.MidSoundVol;
            settings.MaxSoundVol = ps.MaxSoundVol;
            settings.NoteDuration = ps.NoteDuration;
            settings.AlertDuration = ps.AlertDuration;
            settings.TimeWindow = ps.TimeWindow;
            settings.AutoCenter = ps.AutoCenter;
            settings.AggregateVolume = ps.AggregateVolume;
            settings.LeftSpeaker = ps.LeftSpeaker;
            settings.RightSpeaker = ps.RightSpeaker;
            settings.TradeBidSound = ps.TradeBidSound;
            settings.TradeAskSound = ps.TradeAskSound;
            settings.AlertSound = ps.AlertSound;
            settings.SoundInterval = ps.SoundInterval;
            settings.TradeSoundsEnabled = ps.TradeSoundsEnabled;
            settings.AlertSoundsEnabled = ps.AlertSoundsEnabled;
            settings.VolumeControlEnabled = ps.VolumeControlEnabled;
            settings.NewBidAskEnabled = ps.NewBidAskEnabled;
            settings.NewPriceOnlyEnabled = ps.NewPriceOnlyEnabled;
            settings.StereoSelected = ps.StereoSelected;
            settings.MonoSelected = ps.MonoSelected;
            settings.LeftSpeakerSelected = ps.LeftSpeakerSelected;
            settings.VolumeAtPriceEnabled = ps.VolumeAtPriceEnabled;
            settings.VolumeInTimeEnabled = ps.VolumeInTimeEnabled;
            settings.SmartVolumeEnabled = ps.SmartVolumeEnabled;
            settings.AggregateVolumeEnabled = ps.AggregateVolumeEnabled;
            settings.BidAskPitchEnabled = ps.BidAskPitchEnabled;
            settings.AutoCenterEnabled = ps.AutoCenterEnabled;
            settings.AlwaysOnTop = ps.AlwaysOnTop;
            settings.AlertsList = ps.AlertsList;
            settings.LocalHotkeys = ps.LocalHotkeys;

            return settings;
        }

        /// <summary>
        /// This is the root element "ApplicationSettings". Its named collections go under
        /// "UserSettings" as "Settings" elements, and its global hotkeys go under "GlobalHotkeys".
        /// </summary>
        [Serializable]
        [XmlRoot("ApplicationSettings")]
        public class DorvoLorSettingsClass
        {
            public DorvoLorSettingsClass()
            {
                try
                {
                    // XmlSerializer runs this parameterless constructor before filling properties.
                    // Because of that, both a new object and one read from a file that lacks
                    // UserSettings get a non-null list. GlobalHotkeys has no such default and can
                    // stay null.
                    if (SettingsList == null)
                        SettingsList = new List<SettingsCollection>();
                }
                catch (Exception ex)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                }
            }

            #region Accessors

            [XmlArray("UserSettings")]
            [XmlArrayItem(typeof (SettingsCollection), ElementName = "Settings")]
            public List<SettingsCollection> SettingsList { get; set; }

            [XmlArrayItem(typeof (HotkeySerializable), ElementName = "Hotkey")]
            [XmlArray("GlobalHotkeys")]
            public List<HotkeySerializable> GlobalHotkeys { get; set; }

            #endregion
        }

        /// <summary>
        /// Holds one named profile of form state, sound, volume and alert settings. SettingsName is
        /// written as an attribute on its Settings element.
        /// </summary>
        [Serializable]
        public class SettingsCollection
        {
            /// <summary>
            /// These public fields have no Xml attributes. XmlSerializer still writes public
            /// fields, so they appear as elements named after the fields.
            /// </summary>
            public string BaseIp;
            public string BasePort;
            public string HeartBeat;
            public string LogPath;

            #region Accessors

            [XmlElement]
            public UserOptions Options { get; set; }

            [XmlAttribute]
            public string SettingsName { get; set; }

            [XmlElement]
            public string ExpiryDate { get; set; }

            [XmlElement]
            public string LeftSpeaker { get; set; }

            [XmlElement]
            public string RightSpeaker { get; set; }

            [XmlElement]
            public string TradeBidSound { get; set; }

            [XmlElement]
            public string TradeAskSound { get; set; }

            [XmlElement]
            public string AlertSound { get; set; }

            [XmlElement]
            public string SoundInterval { get; set; }

            [XmlElement]
            public int MaxSoundVol { get; set; }

            [XmlElement]
            public int MaxVol { get; set; }

            [XmlElement]
            public int MidSoundVol { get; set; }

            [XmlElement]
            public int MidVol { get; set; }

            [XmlElement]
            public int MinSoundVol { get; set; }

            [XmlElement]
            public int MinVol { get; set; }

            [XmlElement]
            public int NoteDuration { get; set; }

            [XmlElement]
            public int AlertDuration { get; set; }

            [XmlElement]
            public int TimeWindow { get; set; }

            [XmlElement]
            public int AutoCenter { get; set; }

            [XmlElement]
            public int AggregateVolume { get; set; }

            [XmlElement]
            public bool TradeSoundsEnabled { get; set; }

            [XmlElement]
            public bool AlertSoundsEnabled { get; set; }

            [XmlElement]
            public bool VolumeControlEnabled { get; set; }

            [XmlElement]
            public bool NewBidAskEnabled { get; set; }

            [XmlElement]
            public bool NewPriceOnlyEnabled { get; set; }

            [XmlElement]
            public bool StereoSelected { get; set; }

            [XmlElement]
            public bool MonoSelected { get; set; }

            [XmlElement]
            public bool LeftSpeakerSelected { get; set; }

            [XmlElement]
            public bool VolumeAtPriceEnabled { get; set; }

            [XmlElement]
            public bool VolumeInTimeEnabled { get; set; }

            [XmlElement]
            public bool SmartVolumeEnabled { get; set; }

            [XmlElement]
            public bool AggregateVolumeEnabled { get; set; }

            [XmlElement]
            public bool BidAskPitchEnabled { get; set; }

            [XmlElement]
            public bool AutoCenterEnabled { get; set; }

            [XmlElement]
            public bool AlwaysOnTop { get; set; }

            [XmlElement]
            public string Name { get; set; }

            [XmlElement]
            public string Symbol { get; set; }

            [XmlElement]
            public Dimensions Dimensions { get; set; }

            /// <summary>
            /// Alert prices are written as AlertPrice elements inside a UserAlerts element.
            /// </summary>
            [XmlArrayItem(typeof (double), ElementName = "AlertPrice")]
            [XmlArray("UserAlerts")]
            public List<double> AlertsList { get; set; }

            /// <summary>
            /// The grid column order uses MainForm's nested ColumnOrderItem type. That type must
            /// stay serializable by XmlSerializer, which means public with a parameterless
            /// constructor, or saving and loading fail and are only logged.
            /// </summary>
            [XmlArrayItem(typeof (MainForm.ColumnOrderItem), ElementName = "Column")]
            [XmlArray("GridLayout")]
            public List<MainForm.ColumnOrderItem> DataGridLayout { get; set; }

            [XmlArray("LocalHotkeys")]
            [XmlArrayItem(typeof (HotkeySerializable), ElementName = "Hotkey")]
            public List<HotkeySerializable> LocalHotkeys { get; set; }

            #endregion
        }

        /// <summary>
        /// Stores the window bounds in the form's Top, Left, Height and Width units. Each value is
        /// written as an element named after its property.
        /// </summary>
        [Serializable]
        public class Dimensions
        {
            #region Accessors

            public int Top { get; set; }

            public int Left { get; set; }

            public int Height { get; set; }

            public int Width { get; set; }

            #endregion
        }

        /// <summary>
        /// This type is used by both the global and the local hotkey lists, so changing it changes
        /// both parts of the file. Name and Sequence are written as attributes on each Hotkey
        /// element.
        /// </summary>
        [Serializable]
        public class HotkeySerializable
        {
            #region Accessors

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Sequence { get; set; }

            #endregion
        }
    }
}
