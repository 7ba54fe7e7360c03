/*
 * Loads the per-key grid settings collection at startup, and repairs or rebuilds it when needed.
 * LoadGridData2 takes one of three paths. If CheckDataFilesExist reports false, it builds a fresh
 * collection and saves it. Otherwise it reads the stored XML, updates every entry's shortcut table
 * through UpdateAllShortcuts and EnsureShortcutKeys, forces the pulled-orders percentage on six
 * keys, and adds a default entry when one key is absent. If anything in the read path throws, it
 * deletes a file in the user's Personal folder and rebuilds the defaults. All paths share the
 * gridDataByKey field and persist it through SaveGridCollection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;


namespace RalraVia.QualaVia
{
    public partial class JTGrid : System.Windows.Forms.Form
    {
        /// <summary>
        /// Leaves gridDataByKey holding either the stored collection or a rebuilt default one.
        /// Failures are logged rather than rethrown, except for throws from the calls made inside
        /// the catch blocks outside their inner try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGridData2()
        {
            // First-run path: when the data files are missing, nothing is read. A new collection
            // is built and saved, and the early return keeps the read path below from running.
            if (!CheckDataFilesExist())
            {
                try
                {
                    // The field gets a new empty dictionary before EnsureDefaultLayouts and
                    // EnsureDataFiles run, so the save below writes only what these calls
                    // produced.
                    gridDataByKey = new SerializableDictionary<string, JTGridData>();
                    EnsureDefaultLayouts();
                    EnsureDataFiles();
                    SaveGridCollection(gridDataByKey);
                }
                catch (Exception e)
                {
                    // If building or saving fails, the error is logged and the collection is
                    // rebuilt once more. This time EnsureDataFiles is left out, so a failure there
                    // cannot block the default layouts from being set.
                    JTLogger.Log(StringTable.StringTable.uEfjyDnp8I(85506) + e);
                    gridDataByKey = null;
                    gridDataByKey = new SerializableDictionary<string, JTGridData>();
                    EnsureDefaultLayouts();
                    try
                    {
                        // A second save failure is only logged. The in-memory defaults stay in
                        // gridDataByKey, so the rest of the session still has a collection to work
                        // with.
                        SaveGridCollection(gridDataByKey);
                    }
                    catch (Exception ex)
                    {
                        JTLogger.Log(StringTable.StringTable.uEfjyDnp8I(85644) + ex);
                    }
                }

                return;
            }

            try
            {
                // Read path: the stored collection replaces the field. UpdateAllShortcuts then
                // adds or removes shortcut entries and saves, so a successful read is written back
                // at once in its updated form.
                gridDataByKey = ReadXmlFile();
                UpdateAllShortcuts();
                // Six keys have PulledOrdersPercentage set to 20 on every load, whatever value was
                // stored. Keys that are absent are skipped, since the indexer would throw on them.
                // These values are saved here only when the default entry below is also added.
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(85758)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(85758)].PulledOrdersPercentage = 20;
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(59180)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(59180)].PulledOrdersPercentage = 20;
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(56740)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(56740)].PulledOrdersPercentage = 20;
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(59112)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(59112)].PulledOrdersPercentage = 20;
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(85782)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(85782)].PulledOrdersPercentage = 20;
                if (gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(59132)))
                    gridDataByKey[StringTable.StringTable.uEfjyDnp8I(59132)].PulledOrdersPercentage = 20;
                // When this key is missing after the read, an entry for it is built from scratch
                // with default shortcuts, colors, font and column order, then added and saved. An
                // entry that was read from the file is left as it is.
                if (!gridDataByKey.ContainsKey(StringTable.StringTable.uEfjyDnp8I(85758)))
                {
                    var jgd = new JTGridData();
                    LoadDefaultShortcuts(jgd);
                    jgd.PulledOrdersPercentage = 20;
                    jgd.OrderDataHighlight.SetColor(Color.Yellow);
                    jgd.GridLineColor.SetColor(Color.DarkGray);
                    jgd.CenterLineColor.SetColor(Color.Black);
                    jgd.CenterLine = true;
                    // The font family comes from the string table, at 11.25 points and bold.
                    jgd.DisplayFont = new JTSerializableFont(StringTable.StringTable.uEfjyDnp8I(85798), 11.25f, System.Drawing.FontStyle.Bold);
                    jgd.GridLineColor.SetColor(Color.DarkGray);
                    jgd.CenterLineColor.SetColor(Color.Black);
                    jgd.AlertFore.SetColor(Color.Black);
                    jgd.AlertBack.SetColor(Color.Linen);
                    jgd.AlertHighlight.SetColor(Color.Linen);
                    jgd.TradedPriceFore.SetColor(Color.White);
                    jgd.TradedPriceBack.SetColor(Color.Black);
                    jgd.LastTradedPriceFore.SetColor(Color.Black);
                    jgd.LastTradedPriceBack.SetColor(Color.Yellow);
                    jgd.NonTradedPriceFore.SetColor(Color.Black);
                    jgd.NonTradedPriceBack.SetColor(Color.Gray);
                    jgd.BidTotalFore.SetColor(Color.Black);
                    jgd.BidTotalBack.SetColor(Color.Linen);
                    jgd.BidTotalHighlight.SetColor(Color.Linen);
                    jgd.BidSnapshotFore.SetColor(Color.White);
                    jgd.BidSnapshotBack.SetColor(Color.DarkBlue);
                    jgd.BidSnapshotInsideBack.SetColor(Color.Blue);
                    jgd.BidDepthFore.SetColor(Color.White);
                    jgd.BidDepthBack.SetColor(Color.DarkBlue);
                    jgd.BidDepthHighlight.SetColor(Color.DarkBlue);
                    jgd.BidDepthTotalFore.SetColor(Color.Yellow);
                    jgd.BidCurrentFore.SetColor(Color.Red);
                    jgd.BidCurrentBack.SetColor(Color.Linen);
                    jgd.BidCurrentInsideBack.SetColor(Color.LightGray);
                    jgd.BidCurrentHighlight.SetColor(Color.LightGray);
                    jgd.AskCurrentFore.SetColor(Color.Blue);
                    jgd.AskCurrentBack.SetColor(Color.Linen);
                    jgd.AskCurrentInsideBack.SetColor(Color.LightGray);
                    jgd.AskCurrentHighlight.SetColor(Color.LightGray);
                    jgd.AskDepthFore.SetColor(Color.White);
                    jgd.AskDepthBack.SetColor(Color.DarkRed);
                    jgd.AskDepthHighlight.SetColor(Color.DarkRed);
                    jgd.AskDepthTotalFore.SetColor(Color.Yellow);
                    jgd.AskSnapshotFore.SetColor(Color.White);
                    jgd.AskSnapshotBack.SetColor(Color.DarkRed);
                    jgd.AskSnapshotInsideBack.SetColor(Color.Red);
                    jgd.AskTotalFore.SetColor(Color.Black);
                    jgd.AskTotalBack.SetColor(Color.Linen);
                    jgd.AskTotalHighlight.SetColor(Color.Linen);
                    jgd.VolProfileBack.SetColor(Color.Linen);
                    jgd.VolProfileFore.SetColor(Color.Black);
                    jgd.VolProfileHighlight.SetColor(Color.Yellow);
                    jgd.AddOrderHistogram.SetColor(Color.Blue);
                    jgd.PullOrderHistogram.SetColor(Color.Maroon);
                    jgd.Histogram.SetColor(Color.CadetBlue);
                    jgd.BidTotalHistogram.SetColor(Color.Plum);
                    jgd.AskTotalHistogram.SetColor(Color.SkyBlue);
                    jgd.BidCurrentHistogram.SetColor(Color.Plum);
                    jgd.AskCurrentHistogram.SetColor(Color.SkyBlue);
                    jgd.OrderGridLine.SetColor(Color.White);
                    jgd.OrderDataBack.SetColor(Color.LightGray);
                    jgd.OrderDataFore.SetColor(Color.White);
                    jgd.OrderDataBuyBack.SetColor(Color.DarkBlue);
                    jgd.OrderDataBuyFore.SetColor(Color.White);
                    jgd.OrderDataSellBack.SetColor(Color.DarkRed);
                    jgd.OrderDataSellFore.SetColor(Color.White);
                    jgd.SimBackColor.SetColor(Color.Salmon);
                    jgd.PullOrderHistogram.SetColor(Color.Maroon);
                    jgd.AddOrderHistogram.SetColor(Color.Blue);
                    jgd.BidOrderHistogram.SetColor(Color.DarkBlue);
                    jgd.AskOrderHistogram.SetColor(Color.DarkRed);
                    // ColumnPositions is indexed by slot, 0 to 11, and each slot holds a column
                    // number. With these values slot 0 holds 3 and slot 11 holds 1, and every
                    // number from 1 to 12 appears exactly once. The array must have at least
                    // twelve elements; otherwise the IndexOutOfRangeException lands in the
                    // recovery catch below.
                    jgd.ColumnPositions[0] = 3;
                    jgd.ColumnPositions[1] = 2;
                    jgd.ColumnPositions[2] = 4;
                    jgd.ColumnPositions[3] = 7;
                    jgd.ColumnPositions[4] = 5;
                    jgd.ColumnPositions[5] = 6;
                    jgd.ColumnPositions[6] = 8;
                    jgd.ColumnPositions[7] = 9;
                    jgd.ColumnPositions[8] = 11;
                    jgd.ColumnPositions[9] = 12;
                    jgd.ColumnPositions[10] = 10;
                    jgd.ColumnPositions[11] = 1;
                    // Add cannot hit an existing key here, because this branch runs only after
                    // ContainsKey found the key absent.
                    gridDataByKey.Add(StringTable.StringTable.uEfjyDnp8I(85758), jgd);
                    SaveGridCollection(gridDataByKey);
                }
            }
            catch (Exception e)
            {
                // Recovery path: an exception from ReadXmlFile, UpdateAllShortcuts or building the
                // default entry ends here, and the full exception text is logged.
                var eString = e.ToString();
                JTLogger.Log(StringTable.StringTable.uEfjyDnp8I(85812) + eString);
                // The activeSymbol field is overwritten with the Personal folder path. The file
                // name from the string table is joined to it by plain string concatenation, and
                // the file is deleted only if it exists.
                activeSymbol = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (File.Exists(activeSymbol + StringTable.StringTable.uEfjyDnp8I(85908))) File.Delete(activeSymbol + StringTable.StringTable.uEfjyDnp8I(85908));
                // Unlike the first-run catch, this path calls EnsureDataFiles before the defaults
                // are rebuilt, and the deleted file is not restored from any read data.
                EnsureDataFiles();
                gridDataByKey = null;
                gridDataByKey = new SerializableDictionary<string, JTGridData>();
                EnsureDefaultLayouts();
                try
                {
                    // As in the first-run path, a failed save is only logged, and the default
                    // collection stays in memory.
                    SaveGridCollection(gridDataByKey);
                }
                catch (Exception ex)
                {
                    var es = ex.ToString();
                    JTLogger.Log(StringTable.StringTable.uEfjyDnp8I(85976) + es);
                }
            }
        }

        /// <summary>
        /// Runs EnsureShortcutKeys on every entry, then saves the whole collection once. Only each
        /// value's inner shortcut dictionary changes, not gridDataByKey itself, so the foreach is
        /// not disturbed. If ReadXmlFile returned null, the foreach throws, and LoadGridData2
        /// handles that in its recovery catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAllShortcuts()
        {
            foreach (KeyValuePair<string, JTGridData> kv in gridDataByKey)
            {
                EnsureShortcutKeys(kv.Value);
            }

            SaveGridCollection(gridDataByKey);
        }

        /// <summary>
        /// Brings one entry's shortcut table to a fixed key set. Nine keys are added with an empty
        /// value when absent, and four keys are removed when present. Values already stored under
        /// kept keys are never changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureShortcutKeys(JTGridData jgd)
        {
            var sd = jgd.ShortcutDictionary;
            // A missing key is added with an empty string. A key that is already present keeps
            // whatever value it had.
            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(60830)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(60830), "");
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(60876)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(60876), "");
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(60932)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(60932), "");
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(59948)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(59948), "");
            }

            // Removal is guarded by ContainsKey, so a table that never had this key is left
            // unchanged.
            if (sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(86072)))
            {
                jgd.ShortcutDictionary.Remove(StringTable.StringTable.uEfjyDnp8I(86072));
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(59994)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(59994), "");
            }

            // The adds and removes are interleaved in a fixed order. Each check reads sd at that
            // moment, so it sees the additions and removals made just above it.
            if (sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(86114)))
            {
                jgd.ShortcutDictionary.Remove(StringTable.StringTable.uEfjyDnp8I(86114));
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(60064)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(60064), "");
            }

            if (sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(86180)))
            {
                jgd.ShortcutDictionary.Remove(StringTable.StringTable.uEfjyDnp8I(86180));
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(60114)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(60114), "");
            }

            if (sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(86226)))
            {
                jgd.ShortcutDictionary.Remove(StringTable.StringTable.uEfjyDnp8I(86226));
            }

            // The last two adds follow the same rule as the others: an absent key gets an empty
            // value, and a present key is left alone.
            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(61554)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(61554), "");
            }

            if (!sd.ContainsKey(StringTable.StringTable.uEfjyDnp8I(61598)))
            {
                jgd.ShortcutDictionary.Add(StringTable.StringTable.uEfjyDnp8I(61598), "");
            }
        }
    }
}
