/*
 * Turns a connected Wiimote's input into simulated keyboard and mouse input, following a
 * WiiInputDefinition that maps each Wii input to a KeyDefinition. Report events from the Wiimote
 * are marshalled onto the thread of the given Control. There, button, Nunchuk and Classic
 * Controller readings are compared with the previous reading, and each press or release edge
 * becomes key and mouse-button presses and releases. A background thread started by the
 * constructor polls the extension joysticks every 50 ms and moves or scrolls the mouse while a
 * stick is off centre. Dispose stops that thread before disconnecting the device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WiimoteLib;
using WindowsInput;
using System.Threading;

namespace WiiMate
{
    /// <summary>
    /// Takes over the Wiimote passed in: the constructor subscribes to its events and connects it,
    /// and Dispose disconnects and disposes it.
    /// </summary>
    class WiiInputOrganizer : IDisposable
    {
		/// <summary>
		/// Maps Wii inputs to key and mouse actions. While it is null, button and joystick handling
		/// is skipped and lastState is not updated. It is read on both the control's thread and the
		/// joystick thread.
		/// </summary>
		public WiiInputDefinition Definition { get; set; }

		/// <summary>
		/// These signatures are used with Control.BeginInvoke so the handlers run on the control's
		/// thread.
		/// </summary>
		private delegate void UpdateWiimoteStateDelegate(WiimoteChangedEventArgs args);
		private delegate void UpdateExtensionChangedDelegate(WiimoteExtensionChangedEventArgs args);
		
        private Control ctrl;
		private Wiimote wm;
		/// <summary>
		/// Holds the previous readings used to detect press and release edges. It starts as a fresh
		/// WiimoteState and is written only by UpdateWiimoteState.
		/// </summary>
		private WiimoteState lastState;
		/// <summary>
		/// Shared by all instances: each constructor passes the current value to SetLEDs and then
		/// increments it, so the first organizer gets 0, the next 1, and so on.
		/// </summary>
		private static int count;
		private InputSimulator sim;
		private Thread joystickThread;
		/// <summary>
		/// Loop condition of checkJoySticks; it is set before the thread starts and cleared by
		/// Dispose to end the loop.
		/// </summary>
		private bool checkingJoysticksRequested;

        public WiiInputOrganizer(Control control, Wiimote attached, WiiInputDefinition def = null)
		{
            this.ctrl = control;
            this.wm = attached;
			this.lastState = new WiimoteState();

			this.Definition = def;
			this.sim = new WindowsInput.InputSimulator();
			
			try
			{
				wm.WiimoteChanged += wm_WiimoteChanged;
				wm.WiimoteExtensionChanged += wm_WiimoteExtensionChanged;
				
				wm.Connect();
				// Chooses a report type with extension data only when an extension is already
				// plugged in at connect time. Later plug and unplug events change the report type
				// in UpdateExtensionChanged.
				if (wm.WiimoteState.ExtensionType == ExtensionType.None)
				{
					wm.SetReportType(InputReport.ButtonsAccel, true);
				}
				else
				{
					wm.SetReportType(InputReport.ExtensionAccel, true);
				}
				wm.SetRumble(false);
				wm.SetLEDs(count++);
			}
			catch (ApplicationException)
			{
				throw;
			}
			catch (Exception)
			{
				throw;
			}

			// The polling thread is started only once connecting succeeded; a failure above is
			// passed on to the caller.
			joystickThread = new Thread(checkJoySticks);
			joystickThread.Name = "Wiimote Joystick Thread";
			checkingJoysticksRequested = true;
			joystickThread.Start();
		}

		public void Dispose()
		{
			try
			{
				// Clearing the flag and joining before Disconnect makes the poll loop stop reading
				// wm.WiimoteState first; the wait can last up to one 50 ms sleep plus one pass.
				// Any exception from stopping or disconnecting is swallowed, so Dispose does not
				// throw.
				checkingJoysticksRequested = false;
				joystickThread.Join();

				wm.Disconnect();
				wm.Dispose();
			}
			catch (ApplicationException)
			{
			}
			catch (Exception)
			{
			}
        }

		/// <summary>
		/// Runs on the control's thread. On insertion it switches to a report carrying IR,
		/// extension and accelerometer data, and on removal to IR and accelerometer only. Failures
		/// to set the report type are ignored.
		/// </summary>
		private void UpdateExtensionChanged(WiimoteExtensionChangedEventArgs args)
		{
			try
			{
				if (args.Inserted)
				{
					wm.SetReportType(InputReport.IRExtensionAccel, true);
				}
				else
				{
					wm.SetReportType(InputReport.IRAccel, true);
				}
			}
			catch (ApplicationException)
			{
			}
			catch (Exception)
			{
			}
		}

		void wm_WiimoteExtensionChanged(object sender, WiimoteExtensionChangedEventArgs args)
		{
			// BeginInvoke queues the update and returns at once, so the library's event thread is
			// not held up while keys are simulated.
			ctrl.BeginInvoke(new UpdateExtensionChangedDelegate(UpdateExtensionChanged), args);
		}
		
        /// <summary>
        /// Compares each input in the new report with lastState and passes the pair to
        /// decodeWiiButton, which acts only when the two differ. Extension state is compared and
        /// stored only for the extension type in the current report.
        /// </summary>
        private void UpdateWiimoteState(WiimoteChangedEventArgs e)
		{
			if (Definition != null)
			{
				WiimoteLib.ButtonState currButtonState = e.WiimoteState.ButtonState;
				WiimoteLib.ButtonState lastButtonState = lastState.ButtonState;

				decodeWiiButton(currButtonState.A, lastButtonState.A, WiiInputType.BUTTON_A);
				decodeWiiButton(currButtonState.B, lastButtonState.B, WiiInputType.BUTTON_B);
				decodeWiiButton(currButtonState.Minus, lastButtonState.Minus, WiiInputType.BUTTON_MINUS);
				decodeWiiButton(currButtonState.Home, lastButtonState.Home, WiiInputType.BUTTON_HOME);
				decodeWiiButton(currButtonState.Plus, lastButtonState.Plus, WiiInputType.BUTTON_PLUS);
				decodeWiiButton(currButtonState.Up, lastButtonState.Up, WiiInputType.BUTTON_UP);
				decodeWiiButton(currButtonState.Down, lastButtonState.Down, WiiInputType.BUTTON_DOWN);
				decodeWiiButton(currButtonState.Left, lastButtonState.Left, WiiInputType.BUTTON_LEFT);
				decodeWiiButton(currButtonState.Right, lastButtonState.Right, WiiInputType.BUTTON_RIGHT);
				// Holding One and Two together counts as neither being pressed. Both are cleared
				// before decoding, and the cleared values are stored as the last state, so
				// whichever was down before is released now.
				if (currButtonState.One && currButtonState.Two)
				{
					currButtonState.One = false;
					currButtonState.Two = false;
				}
				decodeWiiButton(currButtonState.One, lastButtonState.One, WiiInputType.BUTTON_ONE);
				decodeWiiButton(currButtonState.Two, lastButtonState.Two, WiiInputType.BUTTON_TWO);
				lastState.ButtonState = currButtonState;

				if (e.WiimoteState.ExtensionType == ExtensionType.Nunchuk)
				{
					NunchukState currNunchukState = e.WiimoteState.NunchukState;
					NunchukState lastNunchukState = lastState.NunchukState;
					decodeWiiButton(currNunchukState.C, lastNunchukState.C, WiiInputType.NUNCHUK_C);
					decodeWiiButton(currNunchukState.Z, lastNunchukState.Z, WiiInputType.NUNCHUK_Z);
					// Centre value 127 sets both the band used here to treat the stick as a button
					// and the scaling in decodeWiiJoystickValue.
					decodeWiiJoystick(currNunchukState.RawJoystick, lastNunchukState.RawJoystick, WiiInputType.NUNCHUK_JS, 127);
					lastState.NunchukState = currNunchukState;
				}

				if (e.WiimoteState.ExtensionType == ExtensionType.ClassicController)
				{
					ClassicControllerState currClassicState = e.WiimoteState.ClassicControllerState;
					ClassicControllerState lastClassicState = lastState.ClassicControllerState;
					decodeWiiButton(currClassicState.ButtonState.A, lastClassicState.ButtonState.A, WiiInputType.CLASSIC_A);
					decodeWiiButton(currClassicState.ButtonState.B, lastClassicState.ButtonState.B, WiiInputType.CLASSIC_B);
					decodeWiiButton(currClassicState.ButtonState.X, lastClassicState.ButtonState.X, WiiInputType.CLASSIC_X);
					decodeWiiButton(currClassicState.ButtonState.Y, lastClassicState.ButtonState.Y, WiiInputType.CLASSIC_Y);
					decodeWiiButton(currClassicState.ButtonState.ZL, lastClassicState.ButtonState.ZL, WiiInputType.CLASSIC_ZL);
					decodeWiiButton(currClassicState.ButtonState.ZR, lastClassicState.ButtonState.ZR, WiiInputType.CLASSIC_ZR);
					decodeWiiButton(currClassicState.ButtonState.TriggerL, lastClassicState.ButtonState.TriggerL, WiiInputType.CLASSIC_TL);
					decodeWiiButton(currClassicState.ButtonState.TriggerR, lastClassicState.ButtonState.TriggerR, WiiInputType.CLASSIC_TR);
					decodeWiiButton(currClassicState.ButtonState.Up, lastClassicState.ButtonState.Up, WiiInputType.CLASSIC_UP);
					decodeWiiButton(currClassicState.ButtonState.Down, lastClassicState.ButtonState.Down, WiiInputType.CLASSIC_DOWN);
					decodeWiiButton(currClassicState.ButtonState.Left, lastClassicState.ButtonState.Left, WiiInputType.CLASSIC_LEFT);
					decodeWiiButton(currClassicState.ButtonState.Right, lastClassicState.ButtonState.Right, WiiInputType.CLASSIC_RIGHT);
					// The left stick is centred at 31 and the right at 15, which makes the on/off
					// bands in decodeWiiJoystick 28 to 34 and 14 to 16.
					decodeWiiJoystick(currClassicState.RawJoystickL, lastClassicState.RawJoystickL, WiiInputType.CLASSIC_JSL, 31);
					decodeWiiJoystick(currClassicState.RawJoystickR, lastClassicState.RawJoystickR, WiiInputType.CLASSIC_JSR, 15);
					decodeWiiButton(currClassicState.ButtonState.Minus, lastClassicState.ButtonState.Minus, WiiInputType.CLASSIC_MINUS);
					decodeWiiButton(currClassicState.ButtonState.Home, lastClassicState.ButtonState.Home, WiiInputType.CLASSIC_HOME);
					decodeWiiButton(currClassicState.ButtonState.Plus, lastClassicState.ButtonState.Plus, WiiInputType.CLASSIC_PLUS);
					lastState.ClassicControllerState = currClassicState;
				}
			}
		}

		void wm_WiimoteChanged(object sender, WiimoteChangedEventArgs args)
		{
			ctrl.BeginInvoke(new UpdateWiimoteStateDelegate(UpdateWiimoteState), args);
        }

		/// <summary>
		/// Runs on its own thread, not the control's, and reads wm.WiimoteState directly. Unlike
		/// the edge-based handlers, it acts on the current stick position on every pass, so a stick
		/// held off centre keeps moving or scrolling the mouse.
		/// </summary>
		private void checkJoySticks()
		{
			while (checkingJoysticksRequested)
			{
				Thread.Sleep(50);
				if (Definition != null)
				{
					if (wm.WiimoteState.ExtensionType == ExtensionType.Nunchuk)
					{
						NunchukState currNunchukState = wm.WiimoteState.NunchukState;
						decodeWiiJoystickValue(currNunchukState.RawJoystick, WiiInputType.NUNCHUK_JS, 127);
					}

					if (wm.WiimoteState.ExtensionType == ExtensionType.ClassicController)
					{
						ClassicControllerState currClassicState = wm.WiimoteState.ClassicControllerState;
						decodeWiiJoystickValue(currClassicState.RawJoystickL, WiiInputType.CLASSIC_JSL, 31);
						decodeWiiJoystickValue(currClassicState.RawJoystickR, WiiInputType.CLASSIC_JSR, 15);
					}
				}
			}
		}

		/// <summary>
		/// Converts a stick position into one mouse move or scroll step. Each axis is offset from
		/// centerVal and set to zero when offset*4/centerVal truncates to 0, which gives a dead
		/// zone of about a quarter of the range. For centre 127, offsets up to ±31 give 0, while X
		/// = 200 gives valX = 73 and 292/127 = 2, so that value is kept.
		/// </summary>
		private void decodeWiiJoystickValue(Point currValue, WiiInputType type, int centerVal)
        {
            KeyDefinition def;
			if (Definition.Items.TryGetValue(type, out def))
            {
				int valX = currValue.X - centerVal;
				if ((valX)*4 / centerVal == 0)
				{
					valX = 0;
				}
				int valY = currValue.Y - centerVal;
				if ((valY) * 4 / centerVal == 0)
                {
                    valY = 0;
                }
                try
                {
					// Larger centres are divided down more: centre 127 gives moveScale 4 and
					// scrollScale 16, centre 31 gives 1 and 4, and centre 15 gives 1 and 2. With
					// valX = 73 and centre 127, the cursor moves 73/4 = 18 pixels right.
					int moveScale = 1 + centerVal / 32;
					int scrollScale = 1 + centerVal / 8;
					switch (def.MouseMove)
                    {
                        case MouseMoveInput.MOVE:
							// Y is negated for movement so that a larger stick Y moves the cursor
							// toward the top of the screen; scrolling uses valY unchanged.
							sim.Mouse.MoveMouseBy(valX/moveScale, -valY/moveScale);
                            break;
                        case MouseMoveInput.SCROLL:
							sim.Mouse.HorizontalScroll(valX / scrollScale);
							sim.Mouse.VerticalScroll(valY / scrollScale);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Treats a stick as a digital button: it counts as pressed when either axis lies outside
        /// centerVal ± centerVal/8. For centre 127 the band is 112 to 142, so X = 100 counts as
        /// pressed. Crossing the band edge sends the mapped press or release.
        /// </summary>
        private void decodeWiiJoystick(Point currValue, Point lastValue, WiiInputType type, int centerVal)
        {
            KeyDefinition def;
            if (Definition.Items.TryGetValue(type, out def))
            {
                int margin = centerVal - centerVal/8;
                int centMargin = centerVal + centerVal/8;
                bool currButton = currValue.X < margin | currValue.X > centMargin | currValue.Y < margin | currValue.Y > centMargin;
                bool lastButton = lastValue.X < margin | lastValue.X > centMargin | lastValue.Y < margin | lastValue.Y > centMargin;
                try
                {
                    decodeWiiButton(currButton, lastButton, def);
                }
                catch (Exception)
                {
                }
            }
        }

		/// <summary>
		/// Inputs that have no entry in Definition.Items are ignored.
		/// </summary>
		private void decodeWiiButton(bool currButton, bool lastButton, WiiInputType type)
		{
            KeyDefinition def;
            if (Definition.Items.TryGetValue(type, out def))
            {
				decodeWiiButton(currButton, lastButton, def);
            }
		}

        /// <summary>
        /// Acts only when the state changed and KeyCodes is not null, so a definition without key
        /// codes sends no mouse action either. Any exception from the simulator is swallowed.
        /// </summary>
        private void decodeWiiButton(bool currButton, bool lastButton, KeyDefinition def)
        {
            try
            {
                if (lastButton != currButton && def.KeyCodes != null)
                {
                    int keyCount = def.KeyCodes.Length;
                    if (currButton)
                    {
						// Keys go down in listed order, so modifiers listed first are held before
						// the later keys.
						for (int i = 0; i < keyCount; i++)
                        {
							sim.Keyboard.KeyDown(def.KeyCodes[i]);
                        }
                        switch (def.MouseButton)
                        {
                            case MouseButtonInput.NONE:
                                break;
                            case MouseButtonInput.LEFT:
                                sim.Mouse.LeftButtonDown();
                                break;
                            case MouseButtonInput.MIDDLE:
                                sim.Mouse.MiddleButtonDown();
                                break;
                            case MouseButtonInput.RIGHT:
                                sim.Mouse.RightButtonDown();
                                break;
                            case MouseButtonInput.X1:
                                sim.Mouse.XButtonDown(1);
                                break;
                            case MouseButtonInput.X2:
                                sim.Mouse.XButtonDown(2);
                                break;
                            // Scroll entries send a single wheel step on press and have no release
                            // action.
                            case MouseButtonInput.SCROLL_DOWN:
                                sim.Mouse.VerticalScroll(-1);
                                break;
                            case MouseButtonInput.SCROLL_UP:
                                sim.Mouse.VerticalScroll(1);
                                break;
                            case MouseButtonInput.SCROLL_RIGHT:
                                sim.Mouse.HorizontalScroll(1);
                                break;
                            case MouseButtonInput.SCROLL_LEFT:
                                sim.Mouse.HorizontalScroll(-1);
                                break;
                        }
                    }
                    else
                    {
                        // On release the mouse button goes up before the keys, and the keys go up
                        // in reverse order. For Ctrl then C, C is released before Ctrl.
                        switch (def.MouseButton)
                        {
                            case MouseButtonInput.LEFT:
                                sim.Mouse.LeftButtonUp();
                                break;
                            case MouseButtonInput.MIDDLE:
                                sim.Mouse.MiddleButtonUp();
                                break;
                            case MouseButtonInput.RIGHT:
                                sim.Mouse.RightButtonUp();
                                break;
                            case MouseButtonInput.X1:
                                sim.Mouse.XButtonUp(1);
                                break;
                            case MouseButtonInput.X2:
                                sim.Mouse.XButtonUp(2);
                                break;
                        }
						for (int i = keyCount - 1; i >= 0; i--)
                        {
							sim.Keyboard.KeyUp(def.KeyCodes[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
		}
	}
}
