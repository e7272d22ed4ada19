/*
 * Handles each frame that arrives from the USB HID device. The handler moves itself onto the UI
 * thread, decodes the frame into a packet and switches on the packet's command to update the
 * device-parameter objects DP and TP, shared flags and form controls. Curve download is a
 * request/reply chain: each OperatingCurve reply stores four bytes and asks for the next packet
 * until the buffer is full, then the buffer is turned into a DataCurve. After a frame is handled,
 * the reply itself paces outgoing traffic. The first RequestQueue entry is sent, or else the first
 * WriteQueue entry, so each queued command goes out only after an answer arrives. The progress bar
 * and status label follow how far the queues have drained.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using UsbLibrary;
using Pabo.Calendar;

namespace CompactPumpe
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs for every received USB frame, possibly on a thread other than the UI thread. All
		/// control access below depends on running on the UI thread.
		/// </summary>
		private void usbHid_OnDataRecieved(object sender, UsbLibrary.DataRecievedEventArgs args)
		{
			if (this.InvokeRequired)
			{
				// Re-posts the same sender and args to the UI thread and returns at once. The real
				// work happens in that second, UI-thread call.
				this.BeginInvoke(new OnDataRecieved(usbHid_OnDataRecieved), new object[] { sender, args });
			}
			else
			{
				Packet p = null;

				try
				{
					// If decoding throws, a message box is shown and the frame is dropped. In that
					// case no queued command is sent on behalf of this frame.
					p = comm.ReceiveFrame(args.data);
				}
				catch
				{
					MessageBox.Show("OhOh...");
					return;
				}
				// A frame whose first three data bytes are 22, 0, 0 is only logged to the console.
				// It is not dispatched, and it does not trigger sending the next queued command.
				if (((Convert.ToUInt16(p.byteData[0]) == 22) && ((Convert.ToUInt16(p.byteData[1]) == 0))) && ((Convert.ToUInt16(p.byteData[2]) == 0)))
				{
					// Each of the first six data bytes is printed as four hex digits, followed by
					// the command, the mode and the decoded data value.
					Console.WriteLine(((((("ACHTUNG => Received: " + p.command.ToString()) + "(" + p.mode.ToString() + ")-->") + string.Format("{0:x4}-{1:x4}-{2:x4}-{3:x4}-{4:x4}-{5:x4}", p.byteData[0], p.byteData[1], p.byteData[2], p.byteData[3], p.byteData[4], p.byteData[5])) + " (" + p.data + ")")));
				}
				else
				{
					try
					{
						// These are declared here so several cases can share them. tempOpCnt holds
						// the pressing counter, and WaitForIt holds the end time of the short
						// message-pumping waits.
						UInt32 tempOpCnt;
						DateTime WaitForIt;

						switch (p.command)
						{
							//Schalldaten komplett // alte Schalldaten neu (Daten für Kurvenausgabe) CMD 67 & 65
							case CommandSet.PressingCompleted:
								// The device's pressing counter is read from the first four
								// payload bytes in the platform's byte order.
								tempOpCnt = BitConverter.ToUInt32(p.byteData, 0);

								// A received counter is accepted only if it lies between the
								// displayed counter and the displayed counter plus 2. Otherwise
								// the displayed counter plus 1 is used. Example: if 100 is shown,
								// 102 is kept, but 150 or 90 becomes 101.
								if (tempOpCnt < Convert.ToInt32(this.txtOperatingCounter.Text) || tempOpCnt > (Convert.ToInt32(this.txtOperatingCounter.Text) + 2))
								{
									tempOpCnt = (UInt32)(Convert.ToInt32(this.txtOperatingCounter.Text) + 1);
								}

								TP.OperatingCounter = tempOpCnt;

								// The service-tab counter field is overwritten only while
								// Timer_Service_txtOperatingCounter is zero.
								if (Timer_Service_txtOperatingCounter == 0)
								{
									this.Service_txtOperatingCounter.Text = tempOpCnt.ToString();
								}

								// The list, counter text and remaining-service count are updated
								// only while the calendar's first selected date is today.
								if (this.monthCalendar2.SelectedDates[0] == DateTime.Today)
								{
									if (printDialog == null)
									{
										// The first pressing of a day adds today to
										// OperatingDates. It also puts today into slot 31 of
										// OpDateList, which is the slot this file uses to pass a
										// single highlighted date to the calendar.
										if (!OperatingDates.Contains(DateTime.Now.Date))
										{
											OperatingDates.Add(DateTime.Now.Date);
											OpDateList[31].Date = DateTime.Now.Date;
											SetDayInfo(DateTime.Now.Date);
											this.monthCalendar2.AddDateInfo(OpDateList);
											WaitForIt = DateTime.Now;

											// Pumps messages for 100 ms so the calendar can
											// process the new date info before a date is selected.
											// Other queued UI events, including further data
											// frames posted by BeginInvoke, can run inside this
											// loop.
											for (WaitForIt = DateTime.Now.AddMilliseconds(100); DateTime.Now < WaitForIt; )
											{
												Application.DoEvents();
											}

											// The date is selected only if slot 31 does not still
											// show the default DateTime text.
											if (OpDateList[31].Date.ToShortDateString() != "01.01.0001")
											{
												this.monthCalendar2.SelectDate(OpDateList[31].Date);
											}
										}
									}
									// Appends the new pressing number and selects it, so the list
									// always points at the latest pressing.
									lstPressungen.Items.Add(tempOpCnt);
									lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1;
									try
									{
										txtOperatingCounter.Text = tempOpCnt.ToString();
										// txtService counts down the pressings left until service
										// and drops by one per pressing. If either text field
										// fails to parse, the empty catch leaves both unchanged.
										int rem = Convert.ToInt32(txtService.Text);
										rem--;
										txtService.Text = rem.ToString();
									}
									catch
									{
									}
								}
								break;

							case CommandSet.OperatingCurve: //komplette Kurve erhalten CMD 39 //bzw. Packetweise CMD 38
								// This counter is only incremented in this file.
								packetPressungCounter++;
								// The packet index sits in payload bytes 4–5. Bytes 0–3 are the
								// four curve bytes carried by this packet.
								UInt16 packet = BitConverter.ToUInt16(p.byteData, 4); //der wievielte Packet

								//hier wird die Kurve in einen PressungKurvenByteArray kopiert
								if ((packet * 4) <= 255) //nur kopieren wenn aktuell im Array plaz ist
								{
									// Packet n fills bytes n*4 to n*4+3. The guard n*4 <= 255
									// admits packets 0 to 63, which together fill 256 bytes.
									Array.Copy(p.byteData, 0, packetPressung, (packet * 4), 4);
								}

								// For packets 0 to 62 the next packet is requested. The return
								// skips queue dispatch, so queued commands wait until the whole
								// curve has arrived.
								if (packet < 63) //Request next Curve Data Packet
								{
									// The request is 6 bytes: the curve id in bytes 0–3 and the
									// next packet number in bytes 4–5. Example: curve 1234 after
									// packet 5 sends the bytes of 1234 followed by the bytes of 6.
									byte[] cmd = new byte[6];
									byte[] curveIdBytes;
									byte[] packetNumberBytes;

									// The curve id is the displayed operating counter when the
									// newest curve is wanted, and the selected list entry
									// otherwise.
									curveIdBytes = BitConverter.GetBytes(Convert.ToInt32(getNewestCurve ? this.txtOperatingCounter.Text : this.lstPressungen.SelectedItem));

									if (printDialog != null)
									{
										// While printDialog is open, the id comes from repCurveIds
										// at the index of the report curve currently being
										// fetched.
										curveIdBytes = BitConverter.GetBytes(repCurveIds[currentRecvRepCurve]);
									}
									packetNumberBytes = BitConverter.GetBytes((UInt16)(packet + 1));

									Array.Copy(curveIdBytes, 0, cmd, 0, 4);
									Array.Copy(packetNumberBytes, 0, cmd, 4, 2);

									comm.SendFrame(CommandSet.OperatingCurve, false, cmd);
									return;
								}
								else
								{
									DataCurve curve;
									// The buffer is pinned so its address stays fixed while
									// PtrToStructure copies it into a DataCurve. The handle is
									// freed right after the copy.
									GCHandle gch = GCHandle.Alloc(packetPressung, GCHandleType.Pinned);
									curve = (DataCurve)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(DataCurve));
									gch.Free();

									//Show the Curve data
									if (printDialog == null)
									{
										// Only curves whose counter lies between 1 and 1000000 are
										// drawn. The first tab is selected either way.
										if (curve.OperatingCounter != 0 && curve.OperatingCounter <= 1000000)
										{
											ShowCurve(curve);
										}
										this.tabControl1.SelectedIndex = 0;
									}
									else
									{
										// In report mode a copy of the curve is collected and the
										// index moves on to the next id. repCurvesFinished is set
										// once WriteQueue is empty.
										repCurves.Add(curve.Copy());
										currentRecvRepCurve++;
										if (this.WriteQueue.Count == 0)
										{
											repCurvesFinished = true;
										}
									}

									// After the newest curve arrives, the day listing for the
									// curve's date bytes is requested. The 200 ms sleep blocks the
									// UI thread. getNewestCurve stays set until the
									// OperatingCurveDay reply clears it.
									if (getNewestCurve && curve.OperatingCounter != 0x00)
									{
										Thread.Sleep(200);
										comm.SendFrame(CommandSet.OperatingCurveDay, false, new byte[] { curve.Date[0], curve.Date[1] });
										return;
									}
									else if (this.CalDataRequest)
									{
										this.CalDataRequest = false;
									}
								}
								break;

							case CommandSet.OperatingCurveMonth: //CMD 34 erhalten //Datenabfrage für gespeicherte Monate
								// Both the year byte (an offset from 2000) and the month byte must
								// be non-zero. Otherwise the frame changes nothing.
								if (p.byteData[0] != 0x00 && p.byteData[1] != 0x00)
								{
									int year = p.byteData[0] + 2000;
									int month = p.byteData[1];
									// dates is a bit mask in which bit i marks day i of that month
									// as having curves. Example: 0x0000000C marks days 2 and 3.
									UInt32 dates = BitConverter.ToUInt32(p.byteData, 2);
									// Because the loop runs upward, newestDate ends as the highest
									// marked day. It stays 2000-01-01 if no bit is set.
									DateTime newestDate = new DateTime(2000, 1, 1);

									for (int i = 0; i < 32; i++)
									{
										if (((1 << i) & dates) != 0)
										{
											DateTime day = new DateTime(year, month, i);
											if (!OperatingDates.Contains(day))
											{
												OperatingDates.Add(day);
											}

											// SetDayInfo is called for every marked day, including
											// days that were already in OperatingDates.
											SetDayInfo(day);                                     

											newestDate = day;
										}
									}
									if (printDialog == null)
									{
										//this date will be array bold, because of exist operator curves
										if (this.monthCalendar2.ActiveMonth.Year != newestDate.Year || this.monthCalendar2.ActiveMonth.Month != newestDate.Month)
										{
											// With the MonthChanged handler removed, setting Year
											// and Month does not run monthCalendar2_MonthChanged.
											// Removing a handler that is not attached does
											// nothing.
											this.monthCalendar2.MonthChanged -= new MonthChangedEventHandler(monthCalendar2_MonthChanged);
											this.monthCalendar2.ActiveMonth.Year = newestDate.Year;
											this.monthCalendar2.MonthChanged -= new MonthChangedEventHandler(monthCalendar2_MonthChanged);
											this.monthCalendar2.ActiveMonth.Month = newestDate.Month;
											this.monthCalendar2.MonthChanged -= new MonthChangedEventHandler(monthCalendar2_MonthChanged);
										}
										if (dates > 0)
										{
											// Slot 31 receives the newest day and the calendar's
											// date info is refreshed. The same 100 ms
											// message-pumping wait follows before selection.
											OpDateList[31].Date = new DateTime(newestDate.Year, newestDate.Month, newestDate.Day);
											this.monthCalendar2.AddDateInfo(OpDateList);

											for (WaitForIt = DateTime.Now.AddMilliseconds(100); DateTime.Now < WaitForIt; )
											{
												Application.DoEvents();
											}
											if (OpDateList[31].Date.ToShortDateString() != "01.01.0001")
											{
												// Removing before adding leaves exactly one
												// subscription. The handler is back in place when
												// SelectDate runs.
												this.monthCalendar2.MonthChanged -= new MonthChangedEventHandler(monthCalendar2_MonthChanged);
												this.monthCalendar2.MonthChanged += new MonthChangedEventHandler(monthCalendar2_MonthChanged);
												this.monthCalendar2.SelectDate(OpDateList[31].Date);
											}
										}
									}
									else
									{
										if (dates > 0)
										{
											OpDateList[31].Date = new DateTime(newestDate.Year, newestDate.Month, newestDate.Day);
											for (WaitForIt = DateTime.Now.AddMilliseconds(100); DateTime.Now < WaitForIt; )
											{
												Application.DoEvents();
											}
											// In report mode the dialog bolds every date known so
											// far instead of the calendar being moved.
											printDialog.BoldedDates = OperatingDates.ToArray();
										}
									}
									// Polling is switched on only once DeviceInit has the
									// CurveDone bit set.
									if (!DataPolling && func.CheckBitSetUInt16(DeviceInit, DeviceInit_CurveDone)) //Auftaktprozess starten
									{
										DataPolling = true;
									}

									if (this.CalDataRequest)
									{
										this.CalDataRequest = false;
									}
								}
								break;

							case CommandSet.OperatingCurveDay: //CMD 35 erhalten //Datenabfrage für gepeicherte Tage
								// A day reply carries the first pressing counter in bytes 0–3 and
								// the number of pressings in bytes 4–5.
								UInt32 firstCounter = BitConverter.ToUInt32(p.byteData, 0);
								UInt32 cnt = BitConverter.ToUInt16(p.byteData, 4);

								// Counter 0 is skipped. Example: first 0 with count 5 becomes
								// first 1 with count 4.
								if (firstCounter == 0x00 && cnt > 0)
								{
									firstCounter++;
									cnt--;
								}

								// A range that starts above the known operating counter is ignored
								// entirely.
								if (firstCounter <= TP.OperatingCounter)
								{
									if (cnt > 0) //aktualisieren der OperatorCurveListbox
									{
										DataPolling = false;

										try
										{
											// Adds counters first to first+count-1. The main list
											// skips entries it already holds, while the report
											// dialog receives every entry. DataPolling stays false
											// while the list is filled.
											for (int x = 0; x < cnt; x++)
											{
												DataPolling = false;

												if (printDialog == null)
												{
													this.lstPressungen.Refresh();
													if (!this.lstPressungen.Items.Contains(firstCounter + (UInt32)x))
														this.lstPressungen.Items.Add(firstCounter + (UInt32)x);
												}
												else
												{
													printDialog.AddPressung(firstCounter + (UInt32)x);
													printDialog.Refresh();
												}
												if (x > 0)
												{
													try
													{
														// Progress is 100*x/count, so with count 4 and x = 3
														// the bar shows 75. If setting it throws, the bar is
														// clamped to its maximum or minimum.
														this.progressBar.Value = (100 * x) / (int)cnt;
													}
													catch
													{
														if ((100 * x) / (int)cnt > this.progressBar.Maximum)
														{
															this.progressBar.Value = this.progressBar.Maximum;
														}
														else
														{
															this.progressBar.Value = this.progressBar.Minimum;
														}
													}
												}
											}
										}
										catch
										{
										}
									}
									// Finishes a newest-curve request by selecting the last list
									// entry and clearing the flag.
									if (getNewestCurve)
									{
										if (this.lstPressungen.Items.Count > 0)
										{
											this.lstPressungen.SelectedIndex = this.lstPressungen.Items.Count - 1;
										}
										getNewestCurve = false;
									}

									if (!DataPolling && func.CheckBitSetUInt16(DeviceInit, DeviceInit_CurveDone)) //Auftaktprozess starten
									{
										DataPolling = true;
									}

									if (this.CalDataRequest)
									{
										this.CalDataRequest = false;
									}
								}
								break;

							case CommandSet.FirmwareVendor: //CMD 81 erhalten // vendor des Boards
								// The vendor is 6 ASCII bytes. With none of the three
								// device-variant flags set, the text is vendor plus version.
								// Whichever of the vendor and version frames arrives second
								// completes the display.
								firmwareVendor = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								// SYDAZO devices show the version without the vendor prefix.
								if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20) this.txtFWVersion.Text = firmwareVersion;
								else this.txtFWVersion.Text = firmwareVendor + firmwareVersion;
								break;

							case CommandSet.FirmwareVersion: //CMD 82 // FW Version erhalten "x.x.x" //neueste Version erhalten
							{
								// Payload characters 1, 3 and 4 form a three-digit number.
								// Example: if they are '1', '7' and '5', the number is 175, which
								// the ConfigFlags case compares against.
								byte[] versionDigits = { p.byteData[1], p.byteData[3], p.byteData[4] };
								firmwareVersion = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6).Trim();
								// Trim does not remove NUL characters, so they are stripped here.
								// An empty result leaves FirmwareVersionNumber unchanged.
								firmwareVersion = firmwareVersion.Replace("\0", string.Empty);

								if (firmwareVersion != string.Empty)
								{
                                    TP.FirmwareVersionNumber = Convert.ToUInt16(System.Text.Encoding.ASCII.GetString(versionDigits, 0, 3));
								}

								if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20) this.txtFWVersion.Text = firmwareVersion;
								else this.txtFWVersion.Text = firmwareVendor + firmwareVersion;
							}
								break;
               
							case CommandSet.SerialNumber: //CMD 73
								// For device types containing "JB", the serial comes from the
								// extended name in the DeviceExtName14 case instead. DeviceType
								// must already be known when this frame arrives.
								if (!DP.DeviceType.Contains("JB"))
								{
									this.txtSerial.Text = this.Service_txtSerialNumber.Text = p.data.ToString();
								}

								break;

							case CommandSet.ServiceLimit: //Service Wert (Pumpenstandzeit einstellbar) Service-Punkt (CMD 69)
								// This sets the remaining-pressings text that PressingCompleted
								// counts down.
								this.txtService.Text = Convert.ToString(Convert.ToDecimal(p.data));
								this.numServiceLimit.Value = Convert.ToDecimal(p.data);

								if (Timer_Service_txtServiceCounter == 0)
								{
									this.Service_txtServiceCounter.Text = this.txtService.Text;
								}
								break;

							case CommandSet.OperatingCounter: //OperatingCounter CMD 70
								this.txtOperatingCounter.Text = p.data.ToString();
								TP.OperatingCounter = Convert.ToUInt32(p.data);
								break;

							case CommandSet.ServiceWarning: //Servicewarnung CMD 72
								serviceWarn = (Convert.ToInt32(p.data) > 0) ? true : false;
								break;

							case CommandSet.AkkuWarning: //Akkuwarnung CMD 77
								akkuWarn = (Convert.ToInt32(p.data) > 0) ? true : false;
								break;

							case CommandSet.OperatingHours: //Laufzeit CMD 87
								DP.OperatingHours = Convert.ToUInt32(p.data);
								// The value is a number of seconds, formatted through PrintTime.
								this.txtOperatingTime.Text = PrintTime(TimeSpan.FromSeconds(Convert.ToDouble(p.data)));
								break;

							
							case CommandSet.HardwareError: //Hardwarefehler CMD 96
								// The raw code is stored as the error enum, and ShowErrors
								// refreshes the error display. The system and battery errors below
								// follow the same pattern.
								hardwErr = (HardwareErrors)Convert.ToInt32(p.data);
								ShowErrors();
								break;

							case CommandSet.SystemError: //Systemfehler CMD 97
								systemErr = (SystemErrors)Convert.ToInt32(p.data);
								ShowErrors();
								break;

							case CommandSet.AkkuError: //AkkuError CMD 98
								akkuErr = (AkkuErrors)Convert.ToInt32(p.data);
								ShowErrors();
								break;

							case CommandSet.BatteryVoltage:
								// The device sends tenths of a volt: 124 shows as 12.4.
								this.gaugeVoltage.Value = Convert.ToSingle(p.data) / 10;
								break;


							case CommandSet.BoardTemperature:
								if (this.FarToolStripMenuItem.Checked)
								{
									// The value is cast to int before conversion, so any fraction
									// is dropped.
									this.gaugeTemp.Value = this.CalcDegFar((int)Convert.ToSingle(p.data));
									this.gaugeTemp.DialText = "[°F]";
								}
								else
								{
									this.gaugeTemp.Value = Convert.ToSingle(p.data);
									this.gaugeTemp.DialText = "[°C]";
								}
								break;

							case CommandSet.Time:
								// The payload is seconds since midnight, added to the date part of
								// SystemDate. Example: 3661 gives 01:01:01. The Date frame must
								// come first for the day to be right.
								SystemDate = new DateTime(SystemDate.Year, SystemDate.Month, SystemDate.Day).AddSeconds(BitConverter.ToUInt32(p.byteData, 0));

								this.txtSystemDate.Text = SystemDate.ToShortDateString() + " " + SystemDate.ToShortTimeString();
								break;

							case CommandSet.Date:
								try
								{
									// The year is an offset from 2000. An invalid date throws, and
									// the catch leaves SystemDate and the text unchanged.
									SystemDate = new DateTime(p.byteData[0] + 2000, p.byteData[1], p.byteData[2]);
									this.txtSystemDate.Text = SystemDate.ToShortDateString();
								}
								catch
								{
								}
								break;

							case CommandSet.MaxOperatingTime:
								// The device value is scaled by 1000: 2500 shows as 2.5.
								this.numMaxOperatingTime.Value = Convert.ToDecimal(p.data) / 1000;
								this.valMaxOperatingTime.Text = Convert.ToString(Convert.ToDecimal(p.data) / 1000);
								break;

							case CommandSet.WarningVoltage:
								// Tenths again: 115 shows as 11.5. The same scaling applies to
								// LimitVoltage and Current_Limit.
								this.numWarningVoltage.Value = Convert.ToDecimal(p.data) / 10;
								break;

							case CommandSet.LimitVoltage:
								this.numLimitVoltage.Value = Convert.ToDecimal(p.data) / 10;
								break;

							case CommandSet.TemperatureLimitMin:
								// The control shows one less than the received value: 5 shows as
								// 4.
								this.numTemperatureLimitMin.Value = Convert.ToDecimal(p.data) - 1;
								break;

							case CommandSet.TemperatureLimitMax:
								this.numTemperatureLimitMax.Value = Convert.ToDecimal(p.data);
								break;

							case CommandSet.PowerOffTime:
								// Values below 10 are raised to 10.
								this.numPowerOffTime.Value = (Convert.ToDecimal(p.data) < 10) ? 10 : Convert.ToDecimal(p.data);
								break;

							case CommandSet.PressureLimitH: //(32000 = 100,0 Bar)
								this.numPressureLimitH.Value = Convert.ToDecimal(p.data);
								break;

							case CommandSet.PressureLimitL: //ST > 10 =<(32000 = 100,0 Bar)
								this.numPressureLimitL.Value = Convert.ToDecimal(p.data);
								break;

							case CommandSet.PressureDeviationL: //PressDevL (32 = 1,0 Bar)
								this.numDeriveLow.Value = Convert.ToDecimal(p.data);
								this.valDeriveLow.Text = Convert.ToString(p.data);
								break;

							case CommandSet.PressureDeviationH: //PressDevA (32 = 1,0 Bar)
								this.numDeriveHigh.Value = Convert.ToDecimal(p.data);
								this.valDeriveHigh.Text = Convert.ToString(p.data);
								break;

							case CommandSet.DesiredPressure: //PressTarget in x*0,1 Bar oder x * 0,1%
								// One received value fills the three pressure controls on
								// different tabs.
								this.numPressure.Value = this.numDesiredValue.Value = this.numPressure_Service.Value = Convert.ToDecimal(p.data);
								this.valPressure.Text = Convert.ToString(p.data);
								break;

							case CommandSet.ServoOverrunTimeMax: //ServoOverrunTimeMax 
								this.numServoOverrunTimeMax.Value = Convert.ToDecimal(p.data);
								DP.ServoOverrunTimeMax = Convert.ToUInt16(p.data);
								break;

							case CommandSet.ServoOverrunTime: //ServoOverrunTime CMD 55
									this.ToolInf_numServoOverrunTime.Value = this.Service_numServoOverrunTime.Value = this.numServoOverrunTime.Value = Convert.ToDecimal(p.data); //max. Wert 1300
									DP.ServoOverrunTime = Convert.ToUInt16(this.numServoOverrunTime.Value); //max. Wert 1300

									// A non-zero overrun time ticks chckRLZ, and zero clears it.
									if (DP.ServoOverrunTime > 0)
									{
										chckRLZ.Checked = true;
									}
									else
									{
										chckRLZ.Checked = false;
									}

								// CheckDateTime runs only until DeviceInit has the ParameterDone
								// bit. CheckDeviceVariant runs on every ServoOverrunTime frame.
								if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_ParameterDone))
								{
									CheckDateTime();
								}

								CheckDeviceVariant();
								break;

							case CommandSet.DesiredPressureLimitH: //DesiredPressureLimitH CMD 58
								DP.DesiredPressureLimitH = Convert.ToUInt16(p.data); //< 20000Hz = 50(max) bar

                                // A non-zero upper limit below the current pressure setting is
                                // raised to that setting. Example: a limit of 300 with a setting
                                // of 350 becomes 350. A limit of 0 is kept.
                                if (DP.DesiredPressureLimitH != 0 && this.numPressure.Value > DP.DesiredPressureLimitH)
                                {
                                    DP.DesiredPressureLimitH = Convert.ToUInt16(this.numPressure.Value);
                                }

								this.numPressureCusMax.Value = this.numPressureCusMax_Service.Value = DP.DesiredPressureLimitH; //max 50 bar
								break;

							case CommandSet.DesiredPressureLimitL: //DesiredPressureLimitL CMD 59
								DP.DesiredPressureLimitL = Convert.ToUInt16(p.data); //0-65535 min.unlimited

                                // A non-zero lower limit above the current pressure setting is
                                // lowered to that setting. A limit of 0 is kept.
                                if (DP.DesiredPressureLimitL != 0 && this.numPressure.Value < DP.DesiredPressureLimitL)
                                {
                                    DP.DesiredPressureLimitL = Convert.ToUInt16(this.numPressure.Value);
                                }

								this.numPressureCusMin.Value = this.numPressureCusMin_Service.Value = DP.DesiredPressureLimitL;
								break;

							case CommandSet.Current_Limit: //Current_Limit CMD 63
								this.numCurrent_Limit.Value = Convert.ToDecimal(p.data) / 10;
								break;
							
							case CommandSet.ServiceStartDay: //Servicestart CMD 25/26/27
								// Day, month and year arrive in separate frames, and each is
								// combined with the other two current parts of ServiceDate. A
								// combination such as day 31 with month 4 throws, and the catch
								// disables and clears the service date.
								if (Convert.ToInt32(p.data) > 0 && Convert.ToInt32(p.data) <= 31)
								{
									try
									{
										ServiceDate = new DateTime(ServiceDate.Year, ServiceDate.Month, Convert.ToInt32(p.data));
										datGuarantee.Value = dtServiceDate.Value = ServiceDate;
										this.checkBox1.Checked = true;
										this.dtServiceDate.Enabled = true;
										this.txtGuarantee.Text = ServiceDate.ToShortDateString();
									}
									catch
									{
										this.checkBox1.Checked = false;
										this.dtServiceDate.Enabled = false;
										this.txtGuarantee.Text = "";
									}
								}
								else
								{
									this.checkBox1.Checked = false;
									this.dtServiceDate.Enabled = false;
								}
								break;
							case CommandSet.ServiceStartMonth:
								if (Convert.ToInt32(p.data) > 0 && Convert.ToInt32(p.data) <= 12)
								{
									try
									{
										ServiceDate = new DateTime(ServiceDate.Year, Convert.ToInt32(p.data), ServiceDate.Day);
										datGuarantee.Value = dtServiceDate.Value = ServiceDate;
										this.checkBox1.Checked = true;
										this.dtServiceDate.Enabled = true;
										this.txtGuarantee.Text = ServiceDate.ToShortDateString();
									}
									catch
									{
										this.checkBox1.Checked = false;
										this.dtServiceDate.Enabled = false;
										this.txtGuarantee.Text = "";
									}
								}
								else
								{
									this.checkBox1.Checked = false;
									this.dtServiceDate.Enabled = false;
								}
								break;
							case CommandSet.ServiceStartYear:
								// Only years after 1900 are accepted. Otherwise the service date
								// is disabled.
								if (Convert.ToInt32(p.data) > 1900)
								{
									try
									{
										ServiceDate = new DateTime(Convert.ToInt32(p.data), ServiceDate.Month, ServiceDate.Day);
										datGuarantee.Value = dtServiceDate.Value = ServiceDate;
										this.checkBox1.Checked = true;
										this.dtServiceDate.Enabled = true;
										this.txtGuarantee.Text = ServiceDate.ToShortDateString();
									}
									catch
									{
										this.checkBox1.Checked = false;
										this.dtServiceDate.Enabled = false;
										this.txtGuarantee.Text = "";
									}
								}
								else
								{
									this.checkBox1.Checked = false;
									this.dtServiceDate.Enabled = false;
								}
								break;

							case CommandSet.HoldTime: //HoldTime CMD 86
								DP.HoldTime = Convert.ToUInt16(p.data);
								this.Tab3_numHoldTime.Value = Convert.ToUInt16(p.data);
								break;

							case CommandSet.DeviceOverrunTime: //DeviceOverrunTime CMD 75
								DP.DeviceOverrunTime = Convert.ToUInt16(p.data);
								this.Tab3_numDeviceOverrunTime.Value = Convert.ToUInt16(p.data);
								break;

							case CommandSet.CorrelationFactor1: //CorrelationFactor CMD 89
								// The received value divided by CORR_FACTOR_MULTIPLIER is clamped
								// to the range CORR_FACTOR_MIN to CORR_FACTOR_MAX.
								if (Convert.ToDouble(p.data) / CORR_FACTOR_MULTIPLIER > CORR_FACTOR_MAX) DP.CorrelationFactor1 = CORR_FACTOR_MAX;
								else if (Convert.ToDouble(p.data) / CORR_FACTOR_MULTIPLIER < CORR_FACTOR_MIN) DP.CorrelationFactor1 = CORR_FACTOR_MIN;
								else DP.CorrelationFactor1 = Convert.ToDouble(p.data) / CORR_FACTOR_MULTIPLIER;
								this.PRM_numCorrelationFactor.Value = Convert.ToDecimal(DP.CorrelationFactor1);
								break;

							case CommandSet.PistonDiameter: //PistonDiameter CMD 54
								DP.PistonDiameter = Convert.ToUInt16(p.data); //10-16 (1mm - 16mm )
								// The diameter is stored in tenths of a millimetre and shown in
								// millimetres: 120 shows as 12.0.
								this.Tab3_numPistonDiameter.Value = (decimal)DP.PistonDiameter / 10;
								break;

							case CommandSet.DeviceType1: //DeviceType CMD 76 1
								// The device type arrives as two 6-character halves. Part 1 must
								// arrive before part 2 for the full 12-character name.
								DeviceType1 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								DP.DeviceType = DeviceType1 + DeviceType2;
								break;

							case CommandSet.DeviceType2: //CMD 76 2
								DeviceType2 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								DP.DeviceType = DeviceType1 + DeviceType2;
								this.txtDevName.Text = DeviceType1 + DeviceType2;

								// Each of the three known 12-character types sets its own variant
								// flag and forces the ForceData bit. For other types, the
								// ForceData bit already in ConfigFlags decides FORCE_DATA. Only
								// the last branch makes the two picture boxes visible.
								if (DP.DeviceType == "CP10        ") //CP10 -> Override CFG_FORCE_DATA
								{
									SYDAZO_CP10 = true;
									SYDAZO_CP20 = false;
									SYDAZO_CC20 = false;
									DP.ConfigFlags |= ForceData;
									FORCE_DATA = true;
								}
								else if (DP.DeviceType == "CP20        ") //CP20 -> Override CFG_FORCE_DATA
								{
									SYDAZO_CP10 = false;
									SYDAZO_CP20 = true;
									SYDAZO_CC20 = false;
									DP.ConfigFlags |= ForceData;
									FORCE_DATA = true;
								}
								else if (DP.DeviceType == "CC20        ") //CC20 -> Override CFG_FORCE_DATA
								{
									SYDAZO_CP10 = false;
									SYDAZO_CP20 = false;
									SYDAZO_CC20 = true;
									DP.ConfigFlags |= ForceData;
									FORCE_DATA = true;
								}
								else if ((DP.ConfigFlags & ForceData) != 0x00) //Device conf for CFG_FORCE_DATA
								{
									SYDAZO_CP10 = false;
									SYDAZO_CP20 = false;
									SYDAZO_CC20 = false;
									FORCE_DATA = true;
								}
								else
								{
									SYDAZO_CP10 = false;
									SYDAZO_CP20 = false;
									SYDAZO_CC20 = false;
									FORCE_DATA = false;
									this.pictureBox1.Visible = true;
									this.pictureBox2.Visible = true;
								}							
								break;

							case CommandSet.DeviceExtName1: //CMD 22
								DeviceExtName1 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								// PCB_ID joins extended name 1 with DeviceExtName2. The
								// DeviceExtName2 case below stores nothing.
								DP.PCB_ID = DeviceExtName1 + DeviceExtName2;
								break;

							case CommandSet.DeviceExtName11: //CMD 28
								// The extended name is built from 6+6+6+2 = 20 characters across
								// four frames. Parts 11 to 13 must arrive before part 14, which
								// assembles the name and clears the parts.
								DeviceExtNameTxt11 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								break;

							case CommandSet.DeviceExtName12: //CMD 29
								DeviceExtNameTxt12 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								break;

							case CommandSet.DeviceExtName13: //CMD 30
								DeviceExtNameTxt13 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								break;

							case CommandSet.DeviceExtName14: //CMD 31					        
								DeviceExtNameTxt14 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 2);
								this.txtDeviceExtName1.Text = DeviceExtNameTxt11 + DeviceExtNameTxt12 + DeviceExtNameTxt13 + DeviceExtNameTxt14;
								DP.DeviceExtName1 = this.txtDeviceExtName1.Text;

								this.PRM_txtDeviceExtName1.Text = DP.DeviceExtName1;
								// If the text is not exactly 20 characters, twenty spaces are
								// appended. The text is not cut back to 20 characters.
								if (this.PRM_txtDeviceExtName1.Text.Length != 20) //Pufferung für den Befehl des Serienausgabeformates (NOTW.)
								{
									this.PRM_txtDeviceExtName1.Text += "                    ";
								}

								if (DP.DeviceType.Contains("JB"))
								{
									txtSerial.Text = this.Service_txtSerialNumber.Text = DP.DeviceExtName1;
								}

								// Clearing the parts means a later part 14 without new parts 11 to
								// 13 produces only its own two characters.
								DeviceExtNameTxt14 = DeviceExtNameTxt13 = DeviceExtNameTxt12 = DeviceExtNameTxt11 = ""; //reset all temparary
								break;

							case CommandSet.DeviceExtNumber1: //CMD 23
								DeviceExtNumberTxt1 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								// Until part 4 arrives, the text box still holds the previous
								// number, so DP.DeviceExtNumber1 keeps that value.
								DP.DeviceExtNumber1 = this.txtDeviceExtNumber1.Text;
								break;

							case CommandSet.DeviceExtNumber2: //CMD 24
								DeviceExtNumberTxt2 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								DP.DeviceExtNumber1 = this.txtDeviceExtNumber1.Text;
								break;

							case CommandSet.DeviceExtNumber3: //CMD 74
								DeviceExtNumberTxt3 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 6);
								DP.DeviceExtNumber1 = this.txtDeviceExtNumber1.Text;
								break;

							case CommandSet.DeviceExtNumber4: //CMD 85
								DeviceExtNumberTxt4 = System.Text.Encoding.ASCII.GetString(p.byteData, 0, 2);
								// Joins 6+6+6+2 = 20 characters, writes them to the three number
								// fields, and then clears the parts.
								this.ToolInf_txtDeviceExtNumber1.Text = this.PRM_txtDeviceExtNumber1.Text = this.txtDeviceExtNumber1.Text = DeviceExtNumberTxt1 + DeviceExtNumberTxt2 + DeviceExtNumberTxt3 + DeviceExtNumberTxt4;
								DP.DeviceExtNumber1 = this.txtDeviceExtNumber1.Text;
								DeviceExtNumberTxt4 = DeviceExtNumberTxt3 = DeviceExtNumberTxt2 = DeviceExtNumberTxt1 = "";
								break;

							case CommandSet.DeviceExtNumber:
								// The numeric number is shown only while DP.DeviceExtNumber1 still
								// equals INIT_STRING, so an assembled text number takes
								// precedence.
								if (DP.DeviceExtNumber1 == INIT_STRING)
								{
									this.ToolInf_txtDeviceExtNumber1.Text = this.PRM_txtDeviceExtNumber1.Text = this.txtDeviceExtNumber1.Text = p.data.ToString();
								}
								DP.DeviceExtNumber = Convert.ToUInt32(p.data);

								break;

							case CommandSet.ForceDeviation://Zuhaltetoleranz in NewtonMeter/Newton 
								this.PRM_numClampingTolerance.Value = (DP.ForceDeviation = Convert.ToUInt16(p.data));
								break;

							case CommandSet.ConfigFlags://Gerätekonfiguration
								// Firmware numbered 175 or higher uses the flags as sent. Older
								// firmware keeps only the high byte and forces CuttDetection.
								// Example: 0x1234 becomes 0x1200 | CuttDetection.
								if (TP.FirmwareVersionNumber >= 175)
								{
									DP.ConfigFlags = TP.ConfigFlags = Convert.ToUInt16(p.data);
									this.txtDevCharacteristics.Text = string.Format("0x{0:X}", p.data);

									// Sensorless control disables the service-tab pressure
									// setpoint controls. In the other branch they are re-enabled.
									if ((DP.ConfigFlags & SensorlessControl) > 0)
									{
										Tab3_chkSensorlessControl.Checked = true;
										this.btnSetDesiredValues_Service.Enabled = false; 
										this.numPressure_Service.Enabled = false; 
										this.numPressureCusMin_Service.Enabled = false; 
										this.numPressureCusMax_Service.Enabled = false; 
									}
									else
									{
										Tab3_chkSensorlessControl.Checked = false;
										if ((DP.ConfigFlags & ForceData) > 0)
										{
											Tab3_chkForceControl.Checked = true;
											this.CurveData_Current_lblMaxPerssure.Visible = false;
											this.CurveData_Current_lblPerssure.Visible = false;
											this.lblMaxPerssure.Visible = false;
											this.lblPerssure.Visible = false;
										}
										else
										{
											Tab3_chkForceControl.Checked = false;
										}
										this.btnSetDesiredValues_Service.Enabled = true;
										this.numPressure_Service.Enabled = true;
										this.numPressureCusMin_Service.Enabled = true;
										this.numPressureCusMax_Service.Enabled = true; 
									}

									if ((DP.ConfigFlags & CuttDetection) > 0)
									{
										Tab3_chkCuttDetection.Checked = true;
									}
									else
									{
										Tab3_chkCuttDetection.Checked = false;
									}

									if ((DP.ConfigFlags & ExtendedCurveLog) > 0)
									{
										Tab3_chkExtendedCurveLog.Checked = true;
									}
									else
									{
										Tab3_chkExtendedCurveLog.Checked = false;
									}

									if ((DP.ConfigFlags & SolenoidControl) > 0)
									{
										Tab3_chkSolenoidControl.Checked = true;
									}
									else
									{
										Tab3_chkSolenoidControl.Checked = false;
									}

									if ((DP.ConfigFlags & AutoPress) > 0)
									{
										Tab3_chkAutoPress.Checked = true;
									}
									else
									{
										Tab3_chkAutoPress.Checked = false;
									}

									if ((DP.ConfigFlags & BuzzerEnable) > 0)
									{
										Tab3_chkBuzzerControl.Checked = true;
									}
									else
									{
										Tab3_chkBuzzerControl.Checked = false;
									}

									// CurrentProcessData overrides the force-control choice made
									// above. It unticks force control, shows the current-based
									// pressure labels and enables the current-related inputs.
									if ((DP.ConfigFlags & CurrentProcessData) > 0)
									{
										Tab3_chkCurrentProcessData.Checked = true;
										Tab3_chkOperatingSensorProcessData.Checked = false;
										Tab3_chkForceControl.Checked = false;
										this.CurveData_Current_lblMaxPerssure.Visible = true;
										this.CurveData_Current_lblPerssure.Visible = true;
										this.lblMaxPerssure.Visible = false;
										this.lblPerssure.Visible = false;
										Tab3_numPistonDiameter.Enabled = true;
										Tab3_numDesiredValueSlope.Enabled = true;
										Tab3_numDesiredCurrentReference.Enabled = true;
									}
									else
									{
										Tab3_chkCurrentProcessData.Checked = false;
										Tab3_chkOperatingSensorProcessData.Checked = true;
									}
								}
								else
								{
									UInt16 configFlags = Convert.ToUInt16(p.data);
									configFlags &= 0xFF00;
									configFlags |= CuttDetection; //keep old values but set the cutt fuction to 1
									DP.ConfigFlags = TP.ConfigFlags = configFlags;

									this.txtDevCharacteristics.Text = string.Format("0x{0:X}", p.data);
									Tab3_chkSensorlessControl.Checked = false;
									Tab3_chkSensorlessControl.Enabled = false;
									Tab3_chkForceControl.Checked = false;
									Tab3_chkForceControl.Enabled = false;
									Tab3_chkCuttDetection.Checked = true;
									Tab3_chkCuttDetection.Enabled = false;
									Tab3_chkExtendedCurveLog.Checked = false;
									Tab3_chkExtendedCurveLog.Enabled = false;
									Tab3_chkCurrentProcessData.Checked = false;
									Tab3_chkCurrentProcessData.Enabled = false;
									Tab3_chkOperatingSensorProcessData.Checked = true; //Operator-Control
									Tab3_chkOperatingSensorProcessData.Enabled = false;
									Tab3_numPistonDiameter.Enabled = false;
									Tab3_numDesiredValueSlope.Enabled = false;
									Tab3_numDesiredCurrentReference.Enabled = false;
								}
								// SYDAZO types always lock the mode checkboxes, whatever the
								// firmware.
								if (SYDAZO_CP10 || SYDAZO_CP20 || SYDAZO_CC20)
								{
									Tab3_chkSensorlessControl.Enabled = false;
									Tab3_chkForceControl.Enabled = false;
									Tab3_chkCuttDetection.Enabled = false;
									Tab3_chkExtendedCurveLog.Enabled = false;
									Tab3_chkCurrentProcessData.Enabled = false;
									Tab3_chkOperatingSensorProcessData.Enabled = false;
								}
								break;

							case CommandSet.DesiredCurrentRef://DesiredCurrentRef
								DP.DesiredCurrentRef = (Convert.ToUInt16(p.data));
                                // The Tab3 field is updated only while its timer value is zero.
                                // The service text below then copies whatever Tab3 shows.
                                if (Timer_Tab3_numDesiredCurrentReference == 0)
                                {
                                    this.Tab3_numDesiredCurrentReference.Value = Convert.ToDecimal(p.data) / 10;
                                }
								this.Service_numDesiredCurrentReference.Text = Convert.ToString(this.Tab3_numDesiredCurrentReference.Value);
								break;

							case CommandSet.DesiredValueSlope:
								DP.DesiredValueSlope = (Convert.ToUInt16(p.data));
								this.Tab2_numDesiredValueSlope.Value = this.Tab3_numDesiredValueSlope.Value = Convert.ToDecimal(p.data);
								break;
                               
							case CommandSet.SERVO_Control: //ControlFlags-> //Servokontrollen 0x0001 mit 0x0000 wieder löschen//CMD 111
								// A non-zero value sets SERVO_CONTROL in ControlFlags, and zero
								// clears it.
								if (Convert.ToUInt16(p.data) > 0)
								{
									ControlFlags |= SERVO_CONTROL; //status um aktive Servokontrolle zu hinterlegen
								}
								else
								{
									ControlFlags &= ~SERVO_CONTROL;
								}
								break;
                               
							case CommandSet.START_Control: //CMD 112
                                if (Convert.ToUInt16(p.data) > 0)
                                {
                                    ControlFlags |= START_CONTROL; //status um aktive Starkontrolle zu hinterlegen
                                }
                                else
                                {
                                    ControlFlags &= ~START_CONTROL;
                                }
                                    
                                // STOP is added when START is set and STOP is not, the payload has
                                // the press-complete bit, and TP.OperatingCounter differs from the
                                // displayed counter.
                                if (((ControlFlags & START) != 0x00) && ((ControlFlags & STOP) == 0x00) && ((Convert.ToUInt32(p.data) & PRESS_COMPLETE_FLAG) != 0x00) && TP.OperatingCounter != Convert.ToUInt32(this.txtOperatingCounter.Text))
                                {
                                    ControlFlags |= STOP;
                                }
                                    
								break;

			                case CommandSet.MotorCurrent: //akt. Motorstrom 
				                // A running average of new and previous: a previous 100 and a
				                // sample of 120 give 110, using integer division. Motor voltage
				                // and speed use the same scheme.
				                TP.MotorCurrent = (Convert.ToInt32(p.data) + TP.MotorCurrent) / 2;
				                this.Service_txtMotorCurrent.Text = string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorCurrent) / 10)) + "  [A]";
				                break;
			                
                            case CommandSet.ServoCurrent: //akt. Servostrom                          
                                // Negative readings count as 0, and the largest value seen is kept
                                // in ServoCurrentMax.
                                if (Convert.ToInt32(p.data) > 0) TP.ServoCurrent = Convert.ToUInt32(p.data);
                                else TP.ServoCurrent = 0;
				                if (TP.ServoCurrent > TP.ServoCurrentMax) TP.ServoCurrentMax = TP.ServoCurrent;
				                this.Service_txtServoCurrent.Text = string.Format("{0:0.0}", ((Convert.ToDecimal(TP.ServoCurrent) / 10))) + "  [mA]";
				                break;
			                
                            case CommandSet.MotorVoltage: //akt. Motorspannung
				                TP.MotorVoltage = (Convert.ToInt32(p.data) + TP.MotorVoltage) / 2;
				                this.Service_txtMotorVoltage.Text = string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorVoltage) / 10)) + "  [V]";
				                break;
			                
                            case CommandSet.MotorRev: //akt. Motordrehzahl
				                TP.MotorRev = (Convert.ToInt32(p.data) + TP.MotorRev) / 2;
				                this.Service_txtMotorRev.Text = string.Format("{0:0.0}", (Convert.ToDecimal(TP.MotorRev) / 10)) + "  [1/s]";
				                break;

			                case CommandSet.Poti_1: //Felder auslesen -> Service_txtPoti_1.Text 
				                // Averaged like the motor values, but the text is updated only
				                // while the average is above 0.
				                TP.Poti_1 = (Convert.ToUInt32(p.data) + TP.Poti_1) / 2;
                                if (TP.Poti_1 > 0) this.Service_txtPoti_1.Text = string.Format("{0:0.0}", (Convert.ToDecimal(TP.Poti_1) / 10)) + "  [x]";
				                break;
			                
                            case CommandSet.Poti_2: //DESIRED_VALUE -> Service_txtPoti_2.Text
                                TP.Poti_2 = (Convert.ToUInt32(p.data) + TP.Poti_2) / 2;
                                if (TP.Poti_2 > 0) this.Service_txtPoti_2.Text = string.Format("{0:0.0}", (Convert.ToDecimal(TP.Poti_2) / 10)) + "  [x]";
                                break;
                            
                            // These commands change nothing here but still lead to the queue
                            // dispatch below.
                            case CommandSet.Pressure: //x
                                break;
                           
                            case CommandSet.MaxPressure: //x
                                break;

                            case CommandSet.MaxPressureSlope: //x
                                break;

                            case CommandSet.PressureTime: //x
                                break;

                            case CommandSet.CommDataEv:
                                break;
                               
                            case CommandSet.DebugDataEv:
                                break;

                            case CommandSet.DeviceExtName2: //x
                                break;

                            case CommandSet.CorrelationFactor2: //x
                                break;


                            case CommandSet.CorrelationFactor3: //x
                                break;


                            default:
                                break;
						}
					}
					catch (ArgumentOutOfRangeException)
					{
						// An ArgumentOutOfRangeException from any case returns before queue
						// dispatch, so no queued command is sent for this frame.
						return;
					}

					// Each handled frame sends at most one queued command, and read requests go
					// before writes. The request is removed only after it has been sent.
					if (RequestQueue.Count > 0)
					{
						comm.SendFrame(RequestQueue[0], false);

                        RequestQueue.RemoveAt(0);
                        
                        if (this.initialQueueCount > 0 && !DataPolling)
                        {
                            try
                            {
                                // Progress is 100 minus the remaining share: 20 queued at the
                                // start with 5 left gives 75. Requiring initialQueueCount above 0
                                // avoids division by zero.
                                this.progressBar.Value = 100 - ((100 * RequestQueue.Count) / initialQueueCount);
                            }
                            catch
                            {
                                if (100 - ((100 * RequestQueue.Count) / initialQueueCount) > this.progressBar.Maximum)
                                {
                                    this.progressBar.Value = this.progressBar.Maximum;
                                }
                                else
                                {
                                    this.progressBar.Value = this.progressBar.Minimum;
                                }
                            }
							this.lblStatus.Text = hintReadData;
						}
					}
					else if (WriteQueue.Count > 0)
					{
						if (WriteQueue[0].set == CommandSet.OperatingCurveDay)
						{
							// A day-listing write waits 200 ms while pumping messages before it is
							// sent.
							WaitForIt = DateTime.Now.AddMilliseconds(200); for (; DateTime.Now < WaitForIt; ) Application.DoEvents();
						}

						comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
						WriteQueue.RemoveAt(0);

						if (this.initialQueueCount > 0 && !DataPolling)
						{
							try
							{
								this.progressBar.Value = 100 - ((100 * WriteQueue.Count) / initialQueueCount);
							}
							catch
							{
								if (100 - ((100 * WriteQueue.Count) / initialQueueCount) > this.progressBar.Maximum)
								{
									this.progressBar.Value = this.progressBar.Maximum;
								}
								else
								{
									this.progressBar.Value = this.progressBar.Minimum;
								}
							}
							this.lblStatus.Text = hintStoreData;
						}
					}
					else if (p.mode == CommandMode.WRITE_SUCCESS)
					{
						this.lblStatus.Text = hintWriteSuccess;
						this.progressBar.Value = 0;
					}
					else
					{
						this.lblStatus.Text = hintReadSuccess;
						this.progressBar.Value = 0;
					}
					p = null;
				}
			}
		}
	}
}
