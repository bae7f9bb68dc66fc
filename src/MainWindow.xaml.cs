/*
 * Runs the main window for building a fiber loss report: the report header fields, readings
 * fetched over a serial port, and the pairing of those readings into side A and side B of each
 * fiber. Readings arrive on a worker thread in FetchData_Click and land in UnsortedMeasurements
 * through FetchData_Callback. The ToSide and Remove handlers then move them between that list and
 * the MeasurementPair list, and BindViewComponents runs after each change to show the new state.
 * Connect, Autoconnect and fetch each open their own SerialPort at 19200 8N1 and hand results back
 * to the UI thread through Dispatcher.Invoke. The report and both lists can be saved to and loaded
 * from XML, and the pairs can be exported as HTML or an xls file.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;
using UniversalWPF;

namespace SmartProtocol4_0
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the port of the latest fetch so the window's Closing handler can close it; Connect
        /// and Autoconnect keep their ports local.
        /// </summary>
        private SerialPort fetchSerialPort;
        public ReportInfo ReportInfo { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<Measurement> UnsortedMeasurements { get; set; }
        /// <summary>
        /// A plain list, so changes to it don't reach the UI by themselves; the side lists are
        /// rebuilt from it by BindViewComponents.
        /// </summary>
        public List<MeasurementPair> SortedMeasurements { get; set; }
        /// <summary>
        /// Builds a new list of copies of each pair's side A, in pair order, so row i of the SideA
        /// list is pair i of SortedMeasurements; the handlers rely on this when they index the
        /// pairs by SelectedIndex. Being copies, the rows stay stale until the getter runs again.
        /// </summary>
        public List<Measurement> SortedSideA
        {
            get
            {
                return SortedMeasurements.Select(e => new Measurement()
                {
                    Cable = e.SideA.Cable,
                    Fiber = e.SideA.Fiber,
                    Wavelength = e.SideA.Wavelength,
                    Value = e.SideA.Value
                }).ToList();
            }
        }

        /// <summary>
        /// Same as SortedSideA for side B; both side lists always have as many rows as there are
        /// pairs, an empty slot still giving a row.
        /// </summary>
        public List<Measurement> SortedSideB
        {
            get
            {
                return SortedMeasurements.Select(e => new Measurement()
                {
                    Cable = e.SideB.Cable,
                    Fiber = e.SideB.Fiber,
                    Wavelength = e.SideB.Wavelength,
                    Value = e.SideB.Value
                }).ToList();
            }
        }

        public MainWindow()
        {
            // Today's date is the default; AttenuationFiber is created here because the six
            // wavelength fields take it as their DataContext.
            ReportInfo = new ReportInfo
            {
                Date = DateTime.Today,
                AttenuationFiber = new Attenuations()
            };
            // The collections must exist before BindViewComponents below, whose SortedSideA and
            // SortedSideB getters would throw on a null list.
            UnsortedMeasurements = new System.Collections.ObjectModel.ObservableCollection<Measurement>();
            SortedMeasurements = new List<MeasurementPair>();
            InitializeComponent();
            // The menu shows the stored settings; checking an item saves the same value again.
            MenuItem_Autoconnect.IsChecked = Properties.Settings.Default.Autoconnect;
            MenuItem_ManualImport.IsChecked = Properties.Settings.Default.ManualImport;
            // Formatters are set once; the controls keep them when BindViewComponents later swaps
            // their DataContext.
            BindFormatters();
            BindViewComponents();

            // Filling the port list selects the first port, which can already raise
            // SerialPorts_SelectionChanged and its autoconnect; the call below then does nothing
            // while that handshake runs.
            RefreshPorts_Click(this, new RoutedEventArgs());
            // With no port listed, SelectedValue is null and Autoconnect returns without trying.
            if (Properties.Settings.Default.Autoconnect == true)
            {
                Autoconnect();
            }
            // Closing the port a fetch still reads from makes its pending ReadLine throw, so the
            // reading thread ends and the process can exit.
            Closing += (s, e) =>
            {
                if (fetchSerialPort != null)
                {
                    try
                    {
                        fetchSerialPort.Close();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceError(ex.Message);
                    }
                }
            };
        }

        /// <summary>
        /// Gives the three loss fields and the six per-wavelength attenuation fields a
        /// DecimalFormatter each, one instance per control.
        /// </summary>
        public void BindFormatters()
        {
            LossSplices.NumberFormatter = new DecimalFormatter();
            LossConnectors.NumberFormatter = new DecimalFormatter();
            LossPassive.NumberFormatter = new DecimalFormatter();
            _850.NumberFormatter = new DecimalFormatter();
            _1300.NumberFormatter = new DecimalFormatter();
            _1310.NumberFormatter = new DecimalFormatter();
            _1490.NumberFormatter = new DecimalFormatter();
            _1550.NumberFormatter = new DecimalFormatter();
            _1625.NumberFormatter = new DecimalFormatter();
        }

        /// <summary>
        /// Points every control at the current objects. It runs again after every change because
        /// ReportInfo, UnsortedMeasurements and SortedMeasurements can be replaced by loading,
        /// fetching or resorting, and the side lists are fresh copies each time.
        /// </summary>
        public void BindViewComponents()
        {
            Operator.DataContext = ReportInfo;
            Company.DataContext = ReportInfo;
            Date.DataContext = ReportInfo;
            Trace.DataContext = ReportInfo;
            Route.DataContext = ReportInfo;
            PointA.DataContext = ReportInfo;
            PointB.DataContext = ReportInfo;
            Device.DataContext = ReportInfo;
            Length.DataContext = ReportInfo;
            NumSplices.DataContext = ReportInfo;
            NumConnectors.DataContext = ReportInfo;
            NumPassive.DataContext = ReportInfo;
            LossSplices.DataContext = ReportInfo;
            LossConnectors.DataContext = ReportInfo;
            LossPassive.DataContext = ReportInfo;
            _850.DataContext = ReportInfo.AttenuationFiber;
            _1300.DataContext = ReportInfo.AttenuationFiber;
            _1310.DataContext = ReportInfo.AttenuationFiber;
            _1490.DataContext = ReportInfo.AttenuationFiber;
            _1550.DataContext = ReportInfo.AttenuationFiber;
            _1625.DataContext = ReportInfo.AttenuationFiber;
            Notes.DataContext = ReportInfo;
            Unsorted.DataContext = UnsortedMeasurements;
            // Each call takes a new snapshot of the pairs through the getter.
            SideA.DataContext = SortedSideA;
            SideB.DataContext = SortedSideB;
        }

        /// <summary>
        /// Moves the selected unsorted reading to side A. If a pair is selected in the side B list
        /// and its A slot is empty (NaN Value), the reading fills it, but only at the same
        /// wavelength as that pair's B reading; with no side B selection it starts a new pair whose
        /// B slot is empty. Example: a B row at 1550 is selected and the reading is at 1310, so the
        /// wavelength message shows and nothing moves.
        /// </summary>
        private void ToSideA_Click(object sender, RoutedEventArgs e)
        {
            if (Unsorted.SelectedIndex > -1)
            {
                int selectedInd = Unsorted.SelectedIndex;
                // UnsortedMeasurements is bound to the Unsorted list in the same order, so its
                // selected index picks the same item.
                Measurement selectedItem = UnsortedMeasurements[selectedInd];
                if (SideB.SelectedIndex > -1)
                {
                    int pairIndex = SideB.SelectedIndex;
                    // A filled A slot is never overwritten; the user has to remove it first.
                    if (double.IsNaN(SortedMeasurements[pairIndex].SideA.Value))
                    {
                        if (selectedItem.Wavelength
                            == SortedMeasurements[pairIndex].SideB.Wavelength)
                        {
                            SortedMeasurements[pairIndex].SideA = selectedItem;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Properties.Locale.Mes_PairWave,
                                SortedMeasurements[pairIndex].SideB.Wavelength));
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Locale.Mes_PairExists);
                        return;
                    }
                }
                else
                {
                    // Side A is the only way a new pair is created; side B readings only ever join
                    // existing pairs.
                    SortedMeasurements.Add(
                        new MeasurementPair
                        {
                            SideA = selectedItem,
                            SideB = new Measurement()
                        });
                }
                // Reached only after the reading is placed in a pair; the early returns above
                // leave both lists untouched.
                UnsortedMeasurements.Remove(selectedItem);
                BindViewComponents();
            }
            else
            {
                MessageBox.Show(Properties.Locale.Mes_NoItem);
            }
        }

        /// <summary>
        /// Moves the selected unsorted reading to side B. With a side A row selected, the same
        /// empty-slot and wavelength rules as ToSideA_Click apply. Otherwise the reading goes to
        /// the first pair, in list order, whose B slot is empty and whose A reading has the same
        /// wavelength.
        /// </summary>
        private void ToSideB_Click(object sender, RoutedEventArgs e)
        {
            if (Unsorted.SelectedIndex > -1)
            {
                int selectedInd = Unsorted.SelectedIndex;
                Measurement selectedItem = UnsortedMeasurements[selectedInd];
                if (SideA.SelectedIndex > -1)
                {
                    int pairIndex = SideA.SelectedIndex;
                    if (double.IsNaN(SortedMeasurements[pairIndex].SideB.Value))
                    {
                        if (selectedItem.Wavelength
                            == SortedMeasurements[pairIndex].SideA.Wavelength)
                        {
                            SortedMeasurements[pairIndex].SideB = selectedItem;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Properties.Locale.Mes_PairWave,
                                SortedMeasurements[pairIndex].SideA.Wavelength));
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Locale.Mes_PairExists);
                        return;
                    }
                }
                else
                {
                    // Example: pairs [A 1310 with B filled, A 1550 with B empty, A 1550 with B
                    // empty] and a 1550 reading make the loop stop at i = 1. With no match, i ends
                    // at Count and the all-paired message shows.
                    int i;
                    for (i = 0; i < SortedMeasurements.Count; i++)
                    {
                        if (double.IsNaN(SortedMeasurements[i].SideB.Value)
                            && selectedItem.Wavelength
                                == SortedMeasurements[i].SideA.Wavelength)
                        {
                            break;
                        }
                    }
                    if (i < SortedMeasurements.Count)
                    {
                        SortedMeasurements[i].SideB = selectedItem;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Locale.Mes_AllPaired);
                        return;
                    }
                }
                UnsortedMeasurements.Remove(selectedItem);
                BindViewComponents();
            }
            else
            {
                MessageBox.Show(Properties.Locale.Mes_NoItem);
            }
        }

        /// <summary>
        /// Takes back the reading of the selected side of the selected pair and empties its slot;
        /// the pair goes once both slots are empty.
        /// </summary>
        private void RemoveOne_Click(object sender, RoutedEventArgs e)
        {
            // If both side lists have a selection, side A is handled; the SelectionChanged
            // handlers normally keep only one side selected.
            if (SideA.SelectedIndex > -1)
            {
                int selectedInd = SideA.SelectedIndex;
                // An empty slot gives nothing back to the unsorted list, so removing twice doesn't
                // duplicate readings.
                if (!double.IsNaN(SortedMeasurements[selectedInd].SideA.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideA);
                }
                // The emptied slot gets a new Measurement, which keeps the pair and its other side
                // in place.
                SortedMeasurements[selectedInd].SideA = new Measurement();
                // odeber uplne
                if (double.IsNaN(SortedMeasurements[selectedInd].SideB.Value))
                {
                    SortedMeasurements.RemoveAt(selectedInd);
                }
            }
            else if (SideB.SelectedIndex > -1)
            {
                int selectedInd = SideB.SelectedIndex;

                if (!double.IsNaN(SortedMeasurements[selectedInd].SideB.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideB);
                }
                SortedMeasurements[selectedInd].SideB = new Measurement();

                // odeber uplne
                if (double.IsNaN(SortedMeasurements[selectedInd].SideA.Value))
                {
                    SortedMeasurements.RemoveAt(selectedInd);
                }
            }
            // Returned readings were appended at the end;
            // CollectionSorter.SortUnsortedMeasurements returns a collection that replaces the
            // current one, which is why BindViewComponents follows.
            UnsortedMeasurements = CollectionSorter.SortUnsortedMeasurements(UnsortedMeasurements);
            BindViewComponents();
        }

        /// <summary>
        /// Empties every pair back into the unsorted list, filled slots only, then drops all pairs.
        /// With no pairs, only the sort and rebind run.
        /// </summary>
        private void RemoveAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (MeasurementPair pair in SortedMeasurements)
            {
                if (!double.IsNaN(pair.SideA.Value))
                {
                    UnsortedMeasurements.Add(pair.SideA);
                }
                if (!double.IsNaN(pair.SideB.Value))
                {
                    UnsortedMeasurements.Add(pair.SideB);
                }
            }
            SortedMeasurements.Clear();
            UnsortedMeasurements = CollectionSorter.SortUnsortedMeasurements(UnsortedMeasurements);
            BindViewComponents();
        }

        /// <summary>
        /// Returns both readings of the selected pair, whichever side's list holds the selection,
        /// and deletes the pair; with nothing selected it only resorts and rebinds.
        /// </summary>
        private void RemovePair_Click(object sender, RoutedEventArgs e)
        {
            if (SideA.SelectedIndex > -1)
            {
                int selectedInd = SideA.SelectedIndex;
                if (!double.IsNaN(SortedMeasurements[selectedInd].SideA.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideA);
                }
                if (!double.IsNaN(SortedMeasurements[selectedInd].SideB.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideB);
                }
                SortedMeasurements.RemoveAt(selectedInd);
            }
            else if (SideB.SelectedIndex > -1)
            {
                int selectedInd = SideB.SelectedIndex;
                if (!double.IsNaN(SortedMeasurements[selectedInd].SideA.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideA);
                }
                if (!double.IsNaN(SortedMeasurements[selectedInd].SideB.Value))
                {
                    UnsortedMeasurements.Add(SortedMeasurements[selectedInd].SideB);
                }
                SortedMeasurements.RemoveAt(selectedInd);
            }
            UnsortedMeasurements = CollectionSorter.SortUnsortedMeasurements(UnsortedMeasurements);
            BindViewComponents();
        }

        /// <summary>
        /// ReportObject wraps the header and both lists so XmlSerializer writes the whole working
        /// state, including readings not yet paired.
        /// </summary>
        private void SaveXML_Click(object sender, RoutedEventArgs e)
        {
            ReportObject ro = new ReportObject()
            {
                ReportInfo = ReportInfo,
                UnsortedMeasurements = UnsortedMeasurements,
                SortedMeasurements = SortedMeasurements
            };
            try
            {
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "XML File | *.xml"
                };
                if (sfd.ShowDialog() == true)
                {
                    // The wait cursor covers only the write; a cancelled dialog leaves the cursor
                    // alone, and the catch below resets it on any exception.
                    Cursor = Cursors.Wait;
                    using (StreamWriter w = new StreamWriter(sfd.OpenFile()))
                    {
                        XmlSerializer x = new XmlSerializer(typeof(ReportObject));
                        x.Serialize(w, ro);
                    }
                    Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the header and both lists with the file's contents; a null result from
        /// deserializing leaves the current state as it was. Rebinding is needed because the three
        /// properties now refer to new objects, AttenuationFiber included.
        /// </summary>
        private void LoadXML_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = "XML File | *.xml"
                };
                if (ofd.ShowDialog() == true)
                {
                    Cursor = Cursors.Wait;
                    using (StreamReader reader = new StreamReader(ofd.OpenFile()))
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(ReportObject));
                        ReportObject readObject = (ReportObject)deserializer.Deserialize(reader);
                        if (readObject != null)
                        {
                            ReportInfo = readObject.ReportInfo;
                            UnsortedMeasurements = readObject.UnsortedMeasurements;
                            SortedMeasurements = readObject.SortedMeasurements;
                            BindViewComponents();
                        }
                    }
                    Cursor = Cursors.Arrow;
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes HTML built from the header and the pairs only; readings left in the unsorted list
        /// are not in the report.
        /// </summary>
        private void GenerateHtml_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "HTML document | *.html"
                };
                if (sfd.ShowDialog() == true)
                {
                    Cursor = Cursors.Wait;
                    using (StreamWriter w = new StreamWriter(sfd.OpenFile()))
                    {
                        w.WriteLine(HtmlBuilder.GenerateHtml(ReportInfo, SortedMeasurements));
                    }
                    Cursor = Cursors.Arrow;
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disables FetchData because a new port has to go through Connect or Autoconnect first;
        /// Connect_Callback is what enables it again.
        /// </summary>
        private void RefreshPorts_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Cursor = Cursors.Wait;
                FetchData.IsEnabled = false;
                SerialPorts.Items.Clear();

                // Each Add is followed by selecting index 0, so the first port ends up selected
                // and only the first assignment changes the selection. With no ports, the list
                // stays empty and nothing is selected.
                foreach (string portName in SerialPort.GetPortNames())
                {
                    SerialPorts.Items.Add(portName);
                    if (SerialPorts.Items.Count > 0)
                    {
                        SerialPorts.SelectedIndex = 0;
                    }
                    else
                    {
                        SerialPorts.SelectedIndex = -1;
                    }
                }
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same handshake as Connect_Click but errors only go to the trace log, so an automatic
        /// attempt never pops up a message. While a handshake runs (Connect disabled) it does
        /// nothing, as the port is still busy.
        /// </summary>
        private void Autoconnect()
        {
            string portName = (string)SerialPorts.SelectedValue;
            if (portName != null && Connect.IsEnabled)
            {
                // Same port settings as Connect_Click and FetchData_Click; the 5000 ms read
                // timeout bounds how long the handshake waits for each reply line.
                SerialPort activeSerialPort = new SerialPort(
                    portName, 19200, Parity.None, 8, StopBits.One)
                {
                    ReadTimeout = 5000,
                    WriteTimeout = 500
                };
                try
                {
                    activeSerialPort.Open();
                    activeSerialPort.WriteLine("n");

                    // Disabling Connect marks the handshake as running; the Connect.IsEnabled test
                    // above reads this, and Connect_Callback clears it on success and on failure.
                    Connect.IsEnabled = false;
                    ReportInfo.Device = Properties.Locale.Lbl_PlsWait;
                    Cursor = Cursors.Wait;
                    Thread t = new Thread(() =>
                    {
                        try
                        {
                            // The first reply line is discarded and the second, trimmed, is taken
                            // as the device name shown in the Device field. A timeout on either
                            // line lands in the catch and shows the no-device label.
                            activeSerialPort.ReadLine();
                            Connect_Callback(activeSerialPort
                                .ReadLine().Trim());
                            activeSerialPort.Close();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.TraceError(ex.Message);
                            activeSerialPort.Close();
                            Connect_Callback(Properties.Locale.Lbl_NoDev);
                        }
                    });
                    t.Start();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                    // Runs on the UI thread, so Dispatcher.Invoke inside Connect_Callback runs the
                    // update directly.
                    Connect_Callback(Properties.Locale.Lbl_NoDev);
                    if (activeSerialPort.IsOpen)
                    {
                        activeSerialPort.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the device on the selected port for its name by sending "n" and reading the reply
        /// on a worker thread, so the window stays responsive during the wait of up to 5 s per
        /// line. Unlike Autoconnect, it reports the outcome in a message box.
        /// </summary>
        private void Connect_Click(object sender, RoutedEventArgs e)
        {
            string portName = (string)SerialPorts.SelectedValue;
            if (portName == null)
            {
                MessageBox.Show(Properties.Locale.Mes_NoSerial);
                return;
            }

            SerialPort activeSerialPort = new SerialPort(
                portName, 19200, Parity.None, 8, StopBits.One)
            {
                ReadTimeout = 5000,
                WriteTimeout = 500
            };
            try
            {
                activeSerialPort.Open();
                activeSerialPort.WriteLine("n");

                Connect.IsEnabled = false;
                ReportInfo.Device = Properties.Locale.Lbl_PlsWait;
                Cursor = Cursors.Wait;
                // The thread owns the port from here on and closes it on both its paths.
                Thread t = new Thread(() =>
                {
                    try
                    {
                        activeSerialPort.ReadLine();
                        Connect_Callback(activeSerialPort
                            .ReadLine().Trim());
                        activeSerialPort.Close();
                        MessageBox.Show(Properties.Locale.Mes_ConAck);
                    }
                    catch (Exception ex)
                    {
                        activeSerialPort.Close();
                        Connect_Callback(Properties.Locale.Lbl_NoDev);
                        MessageBox.Show(ex.Message);
                    }
                });
                t.Start();
            }
            catch (Exception ex)
            {
                // Reached when opening or writing fails, before the thread exists, so the UI is
                // reset here.
                Connect_Callback(Properties.Locale.Lbl_NoDev);
                MessageBox.Show(ex.Message);
                if (activeSerialPort.IsOpen)
                {
                    activeSerialPort.Close();
                }
            }
        }

        /// <summary>
        /// Marshals the handshake result to the UI thread and waits for it. Enabling FetchData here
        /// means a fetch is offered after any handshake attempt, including a failed one that shows
        /// the no-device label.
        /// </summary>
        private void Connect_Callback(string device)
        {
            Dispatcher.Invoke(() =>
            {
                ReportInfo.Device = device;
                FetchData.IsEnabled = true;
                Connect.IsEnabled = true;
                Cursor = Cursors.Arrow;
            });
        }

        /// <summary>
        /// Sends "u" on the selected port and reads lines on a worker thread until reading throws.
        /// In manual import the read never times out, and only closing the port from the
        /// confirmation message ends it; otherwise 5 s without a complete line ends it. Whatever
        /// was collected up to then is passed to FetchData_Callback.
        /// </summary>
        private void FetchData_Click(object sender, RoutedEventArgs e)
        {
            string portName = (string)SerialPorts.SelectedValue;
            if (portName == null)
            {
                MessageBox.Show(Properties.Locale.Mes_NoSerial);
                return;
            }

            SerialPort activeSerialPort = new SerialPort(
                portName, 19200, Parity.None, 8, StopBits.One)
            {
                WriteTimeout = 500
            };
            // Kept so that closing the window also closes a port a fetch may still be reading.
            fetchSerialPort = activeSerialPort;
            if (Properties.Settings.Default.ManualImport == true)
            {
                activeSerialPort.ReadTimeout = SerialPort.InfiniteTimeout;
                // The message box runs on its own thread so the fetch can start while it waits;
                // pressing OK closes the port, which makes the pending ReadLine throw and ends the
                // read loop.
                new Thread(() =>
                {
                    if (MessageBox.Show(Properties.Locale.Mes_Upload) == MessageBoxResult.OK)
                    {
                        if (activeSerialPort.IsOpen)
                        {
                            activeSerialPort.Close();
                        }
                    }
                }).Start();
            }
            else
            {
                activeSerialPort.ReadTimeout = 5000;
            }
            try
            {
                FetchData.IsEnabled = false;
                // The button shows a fetching state until FetchData_Callback or the catch below
                // restores it.
                FetchData.Foreground = Brushes.Black;
                FetchDataText.Text = Properties.Locale.Btn_Fetching;
                Cursor = Cursors.Wait;
                activeSerialPort.Open();
                activeSerialPort.WriteLine("u");
                Thread t = new Thread(() =>
                {
                    var measurements
                        = new System.Collections.ObjectModel.ObservableCollection<Measurement>();
                    try
                    {
                        // The loop has no exit condition; an exception is the only way out,
                        // whether from the timeout, the closed port or a line that fails to parse,
                        // and each of these delivers what was read so far.
                        while (true)
                        {
                            string data = activeSerialPort.ReadLine();
                            if (data == null) { continue; }
                            if (data.Equals("")) { continue; }
                            // Example: "3\t12\t1310\t0.27" splits into four fields giving Cable 3,
                            // Fiber 12, Wavelength 1310 and Value 0.27. Lines with fewer than four
                            // fields are skipped, and fields after the fourth are ignored.
                            string[] dataRec = data.Split(new char[] { '\t', ' ' },
                                StringSplitOptions.RemoveEmptyEntries);
                            if (dataRec.Length >= 4)
                            {
                                measurements.Add(
                                    new Measurement
                                    {
                                        Cable = int.Parse(dataRec[0], NumberStyles.Any),
                                        Fiber = int.Parse(dataRec[1], NumberStyles.Any),
                                        Wavelength = int.Parse(dataRec[2], NumberStyles.Any),
                                        Value = ConvertPMFloatFormat(dataRec[3])
                                    });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceError(ex.Message);
                        // Called from the worker thread; FetchData_Callback moves the work onto
                        // the UI thread.
                        FetchData_Callback(measurements);
                        activeSerialPort.Close();
                    }
                });
                t.Start();
            }
            catch (Exception ex)
            {
                // Reached when the port fails to open or the "u" fails to write; the UI goes back
                // to the idle fetch state here because no reading thread was started.
                if (activeSerialPort.IsOpen)
                {
                    activeSerialPort.Close();
                }
                Cursor = Cursors.Arrow;
                FetchData.IsEnabled = true;
                FetchData.Foreground = Brushes.White;
                FetchDataText.Text = Properties.Locale.Btn_Fetch;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Parses the meter's loss text: "1.5" gives 1.5, "-0.30" gives -0.30 and "2" gives 2. The
        /// meter always writes a dot, whatever the UI culture.
        /// </summary>
        private double ConvertPMFloatFormat(string v)
        {
            return double.Parse(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty result only shows the notice and leaves the unsorted list as it was.
        /// </summary>
        private void FetchData_Callback(
            System.Collections.ObjectModel.ObservableCollection<Measurement> data)
        {
            // Runs on the UI thread because it touches controls. A non-empty result replaces the
            // whole unsorted list, dropping readings that were there, while pairs already sorted
            // are kept.
            Dispatcher.Invoke(() =>
            {
                Cursor = Cursors.Arrow;
                FetchData.IsEnabled = true;
                FetchData.Foreground = Brushes.White;
                FetchDataText.Text = Properties.Locale.Btn_Fetch;
                if (data != null)
                {
                    if (data.Count == 0)
                    {
                        MessageBox.Show(Properties.Locale.Mes_NoData);
                    }
                    else
                    {
                        UnsortedMeasurements = data;
                        BindViewComponents();
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Locale.Mes_FetchError);
                }
            });
        }

        /// <summary>
        /// Ends the process at once with exit code 0.
        /// </summary>
        private void MenuItem_Quit_Click(object sender, RoutedEventArgs e) =>
            Environment.Exit(0);

        /// <summary>
        /// The setting is saved at once, so the choice holds for the next start, when the
        /// constructor reads it.
        /// </summary>
        private void Autoconnect_Checked(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.Autoconnect = true;
            Properties.Settings.Default.Save();
        }

        private void Autoconnect_Unchecked(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.Autoconnect = false;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The null test skips the save and the restart message while the other item's field is
        /// still unset, as it is during InitializeComponent. After that, checking an item writes
        /// both language flags so that exactly one is true.
        /// </summary>
        private void MenuItem_English_Checked(object sender, RoutedEventArgs e)
        {
            if (MenuItem_Czech != null)
            {
                Properties.Settings.Default.LanguageEn = true;
                Properties.Settings.Default.LanguageCz = false;
                Properties.Settings.Default.Save();
                MessageBox.Show("Application must be restarted to fully change UI language.",
                    "Application restart required", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void MenuItem_Czech_Checked(object sender, RoutedEventArgs e)
        {
            if (MenuItem_English != null)
            {
                Properties.Settings.Default.LanguageEn = false;
                Properties.Settings.Default.LanguageCz = true;
                Properties.Settings.Default.Save();
                MessageBox.Show("Pro plnou změnu jazyka rozhraní je třeba restartovat aplikaci.",
                    "Vyžadován restart aplikace", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Hands the opened stream to XlsBuilder, which builds the sheet from the pairs only;
        /// errors from the dialog or the builder show as a message.
        /// </summary>
        private void ExportExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Filter = "Excel document | *.xls"
                };
                if (sfd.ShowDialog() == true)
                {
                    new XlsBuilder(SortedMeasurements).GenerateXls(sfd.OpenFile());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MenuItem_About_Click(object sender, RoutedEventArgs e) =>
            MessageBox.Show("SmartProtocol 4.0.1\n\n©2022 CYRITIA, a.s.", Properties.Locale.Menu_About,
                MessageBoxButton.OK);

        /// <summary>
        /// Opens the guide as a separate, non-modal window.
        /// </summary>
        private void MenuItem_Guide_Click(object sender, RoutedEventArgs e)
        {
            new HelpWindow().Show();
        }

        /// <summary>
        /// Each new port selection starts an automatic handshake when that setting is on.
        /// </summary>
        private void SerialPorts_SelectionChanged(object sender,
            System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Properties.Settings.Default.Autoconnect == true)
            {
                Autoconnect();
            }
        }

        /// <summary>
        /// Selecting in one side list clears the other, so RemoveOne_Click and the ToSide handlers
        /// see a selection on one side only. The Source test ignores SelectionChanged events that
        /// bubble up from other elements.
        /// </summary>
        private void SideA_SelectionChanged(
            object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.Source.Equals(SideA))
            {
                SideB.SelectedIndex = -1;
            }
        }

        private void SideB_SelectionChanged(
            object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.Source.Equals(SideB))
            {
                SideA.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Delete removes the selected side A reading, then restores focus and the selection,
        /// clamped to the last remaining pair. Example: deleting at index 3 of 4 pairs, with the
        /// pair removed, leaves 3 pairs, so index 2 is selected; with no pairs left, the index is
        /// -1.
        /// </summary>
        private void SideA_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                int i = SideA.SelectedIndex;
                this.RemoveOne_Click(sender, new RoutedEventArgs());
                SideA.Focus();
                SideA.SelectedIndex = Math.Min(i, SortedMeasurements.Count - 1);
            }
        }

        /// <summary>
        /// Side B counterpart of SideA_KeyDown, with the same clamping.
        /// </summary>
        private void SideB_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                int i = SideB.SelectedIndex;
                this.RemoveOne_Click(sender, new RoutedEventArgs());
                SideB.Focus();
                SideB.SelectedIndex = Math.Min(i, SortedMeasurements.Count - 1);
            }
        }

        /// <summary>
        /// A and B move the selected reading to that side. Every key, not just these two, sets
        /// focus and the clamped selection again, so the selection stays near the same position as
        /// readings leave the list; with the list emptied, the index becomes -1.
        /// </summary>
        private void Unsorted_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            int i = Unsorted.SelectedIndex;
            if (e.Key == System.Windows.Input.Key.A)
            {
                this.ToSideA_Click(sender, new RoutedEventArgs());
            }
            if (e.Key == System.Windows.Input.Key.B)
            {
                this.ToSideB_Click(sender, new RoutedEventArgs());
            }
            Unsorted.Focus();
            Unsorted.SelectedIndex = Math.Min(i, UnsortedMeasurements.Count - 1);
        }

        /// <summary>
        /// Read by FetchData_Click at the start of each fetch, so a change applies from the next
        /// fetch on.
        /// </summary>
        private void MenuItem_ManualImport_Checked(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.ManualImport = true;
            Properties.Settings.Default.Save();
        }

        private void MenuItem_ManualImport_Unchecked(object sender, RoutedEventArgs e)
        {
            Properties.Settings.Default.ManualImport = false;
            Properties.Settings.Default.Save();
        }
    }
}
