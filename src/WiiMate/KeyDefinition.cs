using System;
using System.Collections.Generic;
using WindowsInput.Native;

namespace WiiMate
{
    /// <summary>
    /// The type carries both the classic serialization mark and the data-contract mark, so either
    /// serializer can save it with the settings.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute]
    public class KeyDefinition : ICloneable
    {
        static Dictionary<MouseMoveInput, string> mMoveStringMap;
        static Dictionary<MouseButtonInput, string> mButtonStringMap;
        /// <summary>
        /// Both mouse maps are rebuilt from scratch on each call. The static constructor calls this
        /// only once.
        /// </summary>
        private static void initMouseStringMap()
        {
            mMoveStringMap = new Dictionary<MouseMoveInput, string>();
            mButtonStringMap = new Dictionary<MouseButtonInput, string>();

            // The NONE entries exist so that GetString can show a label for "no mouse input" in
            // lists. ToString never uses them.
            mMoveStringMap[MouseMoveInput.NONE] = "なし";
            mMoveStringMap[MouseMoveInput.MOVE] = "[マウスカーソル移動]";
            mMoveStringMap[MouseMoveInput.SCROLL] = "[マウススクロール]";

            // Every MouseButtonInput value passed to GetString or ToString needs an entry here, or
            // the lookup throws.
            mButtonStringMap[MouseButtonInput.NONE] = "なし";
            mButtonStringMap[MouseButtonInput.LEFT] = "[マウス左ボタン]";
            mButtonStringMap[MouseButtonInput.RIGHT] = "[マウス右ボタン]";
            mButtonStringMap[MouseButtonInput.MIDDLE] = "[マウス中ボタン]";
            mButtonStringMap[MouseButtonInput.X1] = "[マウス拡張ボタン１]";
            mButtonStringMap[MouseButtonInput.X2] = "[マウス拡張ボタン２]";
            mButtonStringMap[MouseButtonInput.SCROLL_DOWN] = "[スクロール下]";
            mButtonStringMap[MouseButtonInput.SCROLL_UP] = "[スクロール上]";
            mButtonStringMap[MouseButtonInput.SCROLL_RIGHT] = "[スクロール右]";
            mButtonStringMap[MouseButtonInput.SCROLL_LEFT] = "[スクロール左]";

        }
        static Dictionary<VirtualKeyCode, string> keyStringMap;

        /// <summary>
        /// Text for each virtual key code used on screen. Letters and digits appear bare, while
        /// other keys are bracketed so that names of several characters stand out in a "+" joined
        /// list.
        /// </summary>
        private static void initKeyStringMap()
        {
            keyStringMap = new Dictionary<VirtualKeyCode, string>();

            keyStringMap[VirtualKeyCode.LBUTTON] = "[左クリック]"; // /* Left mouse button */
            keyStringMap[VirtualKeyCode.RBUTTON] = "[右クリック]"; // /* Right mouse button */
            keyStringMap[VirtualKeyCode.CANCEL] = "[CANCEL]"; // /* Control-break processing */
            keyStringMap[VirtualKeyCode.MBUTTON] = "[中クリック]"; // /* Middle mouse button (three-button mouse) */
            keyStringMap[VirtualKeyCode.XBUTTON1] = "[X1]"; // /* Windows 2000/XP: X1 mouse button */
            keyStringMap[VirtualKeyCode.XBUTTON2] = "[X2]"; // /* Windows 2000/XP: X2 mouse button */
            keyStringMap[VirtualKeyCode.BACK] = "[Backspace]"; // /* BACKSPACE key */
            keyStringMap[VirtualKeyCode.TAB] = "[Tab]"; // /* TAB key */
            keyStringMap[VirtualKeyCode.CLEAR] = "[Clear]"; // /* CLEAR key */
            keyStringMap[VirtualKeyCode.RETURN] = "[Enter]"; // /* ENTER key */
            keyStringMap[VirtualKeyCode.SHIFT] = "[Shift]"; // /* SHIFT key */
            keyStringMap[VirtualKeyCode.CONTROL] = "[Ctrl]"; // /* CTRL key */
            keyStringMap[VirtualKeyCode.MENU] = "[Alt]"; // /* ALT key */
            keyStringMap[VirtualKeyCode.PAUSE] = "[Pause]"; // /* PAUSE key */
            keyStringMap[VirtualKeyCode.CAPITAL] = "[CapsLock]"; // /* CAPS LOCK key */
            // In the Windows virtual-key set, KANA, HANGEUL and HANGUL share one value, and KANJI
            // and HANJA share another. Each indexer assignment replaces the text of the earlier
            // one, so the last line of each group, the Japanese one, sets the displayed text. The
            // indexer is used instead of Add, which would throw on the repeated key.
            keyStringMap[VirtualKeyCode.HANGEUL] = "[HANGEUL]"; // /* IME Hangeul mode */
            keyStringMap[VirtualKeyCode.HANGUL] = "[HANGUL]"; // /* IME Hangul mode */
            keyStringMap[VirtualKeyCode.KANA] = "[かな]"; // /* IME Kana mode */
            keyStringMap[VirtualKeyCode.JUNJA] = "[JUNJA]"; // /* IME Junja mode */
            keyStringMap[VirtualKeyCode.FINAL] = "[FINAL]"; // /* IME Final mode */
            keyStringMap[VirtualKeyCode.HANJA] = "[HANJA]"; // /* IME Hanja mode */
            keyStringMap[VirtualKeyCode.KANJI] = "[漢字]"; // /* IME Hanja mode */
            keyStringMap[VirtualKeyCode.ESCAPE] = "[Esc]"; // /* ESC key */
            keyStringMap[VirtualKeyCode.CONVERT] = "[変換]"; // /* IME convert */
            keyStringMap[VirtualKeyCode.NONCONVERT] = "[無変換]"; // /* IME nonconvert */
            keyStringMap[VirtualKeyCode.ACCEPT] = "[Accept]"; // /* IME accept */
            keyStringMap[VirtualKeyCode.MODECHANGE] = "[ModeChange]"; // /* IME mode change request */
            keyStringMap[VirtualKeyCode.SPACE] = "[Space]"; // /* SPACEBAR */
            keyStringMap[VirtualKeyCode.PRIOR] = "[PageUp]"; // /* PAGE UP key */
            keyStringMap[VirtualKeyCode.NEXT] = "[PageDown]"; // /* PAGE DOWN key */
            keyStringMap[VirtualKeyCode.END] = "[End]"; // /* END key */
            keyStringMap[VirtualKeyCode.HOME] = "[Home]"; // /* HOME key */
            keyStringMap[VirtualKeyCode.LEFT] = "[Left]"; // /* LEFT ARROW key */
            keyStringMap[VirtualKeyCode.UP] = "[Up]"; // /* UP ARROW key */
            keyStringMap[VirtualKeyCode.RIGHT] = "[Right]"; // /* RIGHT ARROW key */
            keyStringMap[VirtualKeyCode.DOWN] = "[Down]"; // /* DOWN ARROW key */
            keyStringMap[VirtualKeyCode.SELECT] = "[Select]"; // /* SELECT key */
            keyStringMap[VirtualKeyCode.PRINT] = "[Print]"; // /* PRINT key */
            keyStringMap[VirtualKeyCode.EXECUTE] = "[Execute]"; // /* EXECUTE key */
            keyStringMap[VirtualKeyCode.SNAPSHOT] = "[PrintScreen]"; // /* PRINT SCREEN key */
            keyStringMap[VirtualKeyCode.INSERT] = "[Insert]"; // /* INS key */
            keyStringMap[VirtualKeyCode.DELETE] = "[Delete]"; // /* DEL key */
            keyStringMap[VirtualKeyCode.HELP] = "[Help]"; // /* HELP key */
            keyStringMap[VirtualKeyCode.VK_0] = "0"; // /* 0 key */
            keyStringMap[VirtualKeyCode.VK_1] = "1"; // /* 1 key */
            keyStringMap[VirtualKeyCode.VK_2] = "2"; // /* 2 key */
            keyStringMap[VirtualKeyCode.VK_3] = "3"; // /* 3 key */
            keyStringMap[VirtualKeyCode.VK_4] = "4"; // /* 4 key */
            keyStringMap[VirtualKeyCode.VK_5] = "5"; // /* 5 key */
            keyStringMap[VirtualKeyCode.VK_6] = "6"; // /* 6 key */
            keyStringMap[VirtualKeyCode.VK_7] = "7"; // /* 7 key */
            keyStringMap[VirtualKeyCode.VK_8] = "8"; // /* 8 key */
            keyStringMap[VirtualKeyCode.VK_9] = "9"; // /* 9 key */
            keyStringMap[VirtualKeyCode.VK_A] = "A"; // /* A key */
            keyStringMap[VirtualKeyCode.VK_B] = "B"; // /* B key */
            keyStringMap[VirtualKeyCode.VK_C] = "C"; // /* C key */
            keyStringMap[VirtualKeyCode.VK_D] = "D"; // /* D key */
            keyStringMap[VirtualKeyCode.VK_E] = "E"; // /* E key */
            keyStringMap[VirtualKeyCode.VK_F] = "F"; // /* F key */
            keyStringMap[VirtualKeyCode.VK_G] = "G"; // /* G key */
            keyStringMap[VirtualKeyCode.VK_H] = "H"; // /* H key */
            keyStringMap[VirtualKeyCode.VK_I] = "I"; // /* I key */
            keyStringMap[VirtualKeyCode.VK_J] = "J"; // /* J key */
            keyStringMap[VirtualKeyCode.VK_K] = "K"; // /* K key */
            keyStringMap[VirtualKeyCode.VK_L] = "L"; // /* L key */
            keyStringMap[VirtualKeyCode.VK_M] = "M"; // /* M key */
            keyStringMap[VirtualKeyCode.VK_N] = "N"; // /* N key */
            keyStringMap[VirtualKeyCode.VK_O] = "O"; // /* O key */
            keyStringMap[VirtualKeyCode.VK_P] = "P"; // /* P key */
            keyStringMap[VirtualKeyCode.VK_Q] = "Q"; // /* Q key */
            keyStringMap[VirtualKeyCode.VK_R] = "R"; // /* R key */
            keyStringMap[VirtualKeyCode.VK_S] = "S"; // /* S key */
            keyStringMap[VirtualKeyCode.VK_T] = "T"; // /* T key */
            keyStringMap[VirtualKeyCode.VK_U] = "U"; // /* U key */
            keyStringMap[VirtualKeyCode.VK_V] = "V"; // /* V key */
            keyStringMap[VirtualKeyCode.VK_W] = "W"; // /* W key */
            keyStringMap[VirtualKeyCode.VK_X] = "X"; // /* X key */
            keyStringMap[VirtualKeyCode.VK_Y] = "Y"; // /* Y key */
            keyStringMap[VirtualKeyCode.VK_Z] = "Z"; // /* Z key */
            keyStringMap[VirtualKeyCode.LWIN] = "[左Windows]"; // /* Left Windows  key (Microsoft® Natural® keyboard) */
            keyStringMap[VirtualKeyCode.RWIN] = "[右Windows]"; // /* Right Windows key (Natural keyboard) */
            keyStringMap[VirtualKeyCode.APPS] = "[Apps]"; // /* アプリケーション キー*/
            keyStringMap[VirtualKeyCode.SLEEP] = "[Sleep]"; // /* Computer Sleep key */
            keyStringMap[VirtualKeyCode.NUMPAD0] = "[NUM0]"; // /* Numeric keypad 0 key */
            keyStringMap[VirtualKeyCode.NUMPAD1] = "[NUM1]"; // /* Numeric keypad 1 key */
            keyStringMap[VirtualKeyCode.NUMPAD2] = "[NUM2]"; // /* Numeric keypad 2 key */
            keyStringMap[VirtualKeyCode.NUMPAD3] = "[NUM3]"; // /* Numeric keypad 3 key */
            keyStringMap[VirtualKeyCode.NUMPAD4] = "[NUM4]"; // /* Numeric keypad 4 key */
            keyStringMap[VirtualKeyCode.NUMPAD5] = "[NUM5]"; // /* Numeric keypad 5 key */
            keyStringMap[VirtualKeyCode.NUMPAD6] = "[NUM6]"; // /* Numeric keypad 6 key */
            keyStringMap[VirtualKeyCode.NUMPAD7] = "[NUM7]"; // /* Numeric keypad 7 key */
            keyStringMap[VirtualKeyCode.NUMPAD8] = "[NUM8]"; // /* Numeric keypad 8 key */
            keyStringMap[VirtualKeyCode.NUMPAD9] = "[NUM9]"; // /* Numeric keypad 9 key */
            keyStringMap[VirtualKeyCode.MULTIPLY] = "[*]"; // /* Multiply key */
            keyStringMap[VirtualKeyCode.ADD] = "[+]"; // /* Add key */
            keyStringMap[VirtualKeyCode.SEPARATOR] = "[108]"; // /* Separator key */
            keyStringMap[VirtualKeyCode.SUBTRACT] = "[-]"; // /* Subtract key */
            keyStringMap[VirtualKeyCode.DECIMAL] = "[.]"; // /* Decimal key */
            keyStringMap[VirtualKeyCode.DIVIDE] = "[/]"; // /* Divide key */
            keyStringMap[VirtualKeyCode.F1] = "[F1]"; // /* F1 key */
            keyStringMap[VirtualKeyCode.F2] = "[F2]"; // /* F2 key */
            keyStringMap[VirtualKeyCode.F3] = "[F3]"; // /* F3 key */
            keyStringMap[VirtualKeyCode.F4] = "[F4]"; // /* F4 key */
            keyStringMap[VirtualKeyCode.F5] = "[F5]"; // /* F5 key */
            keyStringMap[VirtualKeyCode.F6] = "[F6]"; // /* F6 key */
            keyStringMap[VirtualKeyCode.F7] = "[F7]"; // /* F7 key */
            keyStringMap[VirtualKeyCode.F8] = "[F8]"; // /* F8 key */
            keyStringMap[VirtualKeyCode.F9] = "[F9]"; // /* F9 key */
            keyStringMap[VirtualKeyCode.F10] = "[F10]"; // /* F10 key */
            keyStringMap[VirtualKeyCode.F11] = "[F11]"; // /* F11 key */
            keyStringMap[VirtualKeyCode.F12] = "[F12]"; // /* F12 key */
            keyStringMap[VirtualKeyCode.F13] = "[F13]"; // /* F13 key */
            keyStringMap[VirtualKeyCode.F14] = "[F14]"; // /* F14 key */
            keyStringMap[VirtualKeyCode.F15] = "[F15]"; // /* F15 key */
            keyStringMap[VirtualKeyCode.F16] = "[F16]"; // /* F16 key */
            keyStringMap[VirtualKeyCode.F17] = "[F17]"; // /* F17 key */
            keyStringMap[VirtualKeyCode.F18] = "[F18]"; // /* F18 key */
            keyStringMap[VirtualKeyCode.F19] = "[F19]"; // /* F19 key */
            keyStringMap[VirtualKeyCode.F20] = "[F20]"; // /* F20 key */
            keyStringMap[VirtualKeyCode.F21] = "[F21]"; // /* F21 key */
            keyStringMap[VirtualKeyCode.F22] = "[F22]"; // /* F22 key */
            keyStringMap[VirtualKeyCode.F23] = "[F23]"; // /* F23 key */
            keyStringMap[VirtualKeyCode.F24] = "[F24]"; // /* F24 key */
            keyStringMap[VirtualKeyCode.NUMLOCK] = "[NumLock]"; // /* NUM LOCK key */
            keyStringMap[VirtualKeyCode.SCROLL] = "[Scroll]"; // /* SCROLL LOCK key */
            keyStringMap[VirtualKeyCode.LSHIFT] = "[左Shift]"; // /* Left SHIFT key */
            keyStringMap[VirtualKeyCode.RSHIFT] = "[右Shift]"; // /* Right SHIFT key */
            keyStringMap[VirtualKeyCode.LCONTROL] = "[左Ctrl]"; // /* Left CONTROL key */
            keyStringMap[VirtualKeyCode.RCONTROL] = "[右Ctrl]"; // /* Right CONTROL key */
            keyStringMap[VirtualKeyCode.LMENU] = "[左Alt]"; // /* Left ALT key */
            keyStringMap[VirtualKeyCode.RMENU] = "[右Alt]"; // /* Right ALT key */
            keyStringMap[VirtualKeyCode.BROWSER_BACK] = "[ブラウザ戻る]"; // /* Windows 2000/XP: Browser Back key */
            keyStringMap[VirtualKeyCode.BROWSER_FORWARD] = "[ブラウザ進む]"; // /* Windows 2000/XP: Browser Forward key */
            keyStringMap[VirtualKeyCode.BROWSER_REFRESH] = "[ブラウザ更新]"; // /* Windows 2000/XP: Browser Refresh key */
            keyStringMap[VirtualKeyCode.BROWSER_STOP] = "[ブラウザ中止]"; // /* Windows 2000/XP: Browser Stop key */
            keyStringMap[VirtualKeyCode.BROWSER_SEARCH] = "[ブラウザ検索]"; // /* Windows 2000/XP: Browser Search key */
            keyStringMap[VirtualKeyCode.BROWSER_FAVORITES] = "[ブラウザお気に入り]"; // /* Windows 2000/XP: Browser Favorites key */
            keyStringMap[VirtualKeyCode.BROWSER_HOME] = "[ブラウザホーム]"; // /* Windows 2000/XP: Browser Start and Home key */
            keyStringMap[VirtualKeyCode.VOLUME_MUTE] = "[ボリューム消音]"; // /* Windows 2000/XP: Volume Mute key */
            keyStringMap[VirtualKeyCode.VOLUME_DOWN] = "[ボリューム下げる]"; // /* Windows 2000/XP: Volume Down key */
            keyStringMap[VirtualKeyCode.VOLUME_UP] = "[ボリューム上げる]"; // /* Windows 2000/XP: Volume Up key */
            keyStringMap[VirtualKeyCode.MEDIA_NEXT_TRACK] = "[メディア次のトラック]"; // /* Windows 2000/XP: Next Track key */
            keyStringMap[VirtualKeyCode.MEDIA_PREV_TRACK] = "[メディア前のトラック]"; // /* Windows 2000/XP: Previous Track key */
            keyStringMap[VirtualKeyCode.MEDIA_STOP] = "[メディア停止]"; // /* Windows 2000/XP: Stop Media key */
            keyStringMap[VirtualKeyCode.MEDIA_PLAY_PAUSE] = "[メディア再生/一時停止]"; // /* Windows 2000/XP: Play/Pause Media key */
            keyStringMap[VirtualKeyCode.LAUNCH_MAIL] = "[Mail]"; // /* Windows 2000/XP: Start Mail key */
            keyStringMap[VirtualKeyCode.LAUNCH_MEDIA_SELECT] = "[MediaSelect]"; // /* Windows 2000/XP: Select Media key */
            keyStringMap[VirtualKeyCode.LAUNCH_APP1] = "[App1]"; // /* Windows 2000/XP: Start Application 1 key */
            keyStringMap[VirtualKeyCode.LAUNCH_APP2] = "[App2]"; // /* Windows 2000/XP: Start Application 2 key */
            keyStringMap[VirtualKeyCode.OEM_1] = "[OEM1]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the ';:' key */
            keyStringMap[VirtualKeyCode.OEM_PLUS] = "[OEM+]"; // /* Windows 2000/XP: For any country/region, the '+' key */
            keyStringMap[VirtualKeyCode.OEM_COMMA] = "[OEM,]"; // /* Windows 2000/XP: For any country/region, the ',' key */
            keyStringMap[VirtualKeyCode.OEM_MINUS] = "[OEM-]"; // /* Windows 2000/XP: For any country/region, the '-' key */
            keyStringMap[VirtualKeyCode.OEM_PERIOD] = "[OEM.]"; // /* Windows 2000/XP: For any country/region, the '.' key */
            keyStringMap[VirtualKeyCode.OEM_2] = "[OEM2]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the '/?' key */
            keyStringMap[VirtualKeyCode.OEM_3] = "[OEM3]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the '`~' key */
            keyStringMap[VirtualKeyCode.OEM_4] = "[OEM4]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the '[{' key */
            keyStringMap[VirtualKeyCode.OEM_5] = "[OEM5]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the '\|' key */
            keyStringMap[VirtualKeyCode.OEM_6] = "[OEM6]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the ']}' key */
            keyStringMap[VirtualKeyCode.OEM_7] = "[OEM7]"; // /* Used for miscellaneous characters; it can vary by keyboard.Windows 2000/XP: For the US standard keyboard, the 'single-quote/double-quote' key */
            keyStringMap[VirtualKeyCode.OEM_8] = "[OEM8]"; // /* Used for miscellaneous characters; it can vary by keyboard. */
            keyStringMap[VirtualKeyCode.OEM_102] = "[OEM102]"; // /* Windows 2000/XP: Either the angle bracket key or the backslash key on the RT 102-key keyboard */
            keyStringMap[VirtualKeyCode.PROCESSKEY] = "[ProcessKey]"; // /* Windows 95/98/Me, Windows NT 4.0, Windows 2000/XP: IME PROCESS key */
            keyStringMap[VirtualKeyCode.PACKET] = "[Packet]"; // /* Windows 2000/XP: Used to pass Unicode characters as if they were keystrokes. The PACKET key is the low word of a 32-bit Virtual Key value used for non-keyboard input methods. For more information, see Remark in KEYBDINPUT, SendInput, WM_KEYDOWN, and WM_KEYUP */
            keyStringMap[VirtualKeyCode.ATTN] = "[ATTN]"; // /* Attn key */
            keyStringMap[VirtualKeyCode.CRSEL] = "[CRSEL]"; // /* CrSel key */
            keyStringMap[VirtualKeyCode.EXSEL] = "[EXSEL]"; // /* ExSel key */
            keyStringMap[VirtualKeyCode.EREOF] = "[EREOF]"; // /* Erase EOF key */
            keyStringMap[VirtualKeyCode.PLAY] = "[Play]"; // /* Play key */
            keyStringMap[VirtualKeyCode.ZOOM] = "[Zoom]"; // /* Zoom key */
            keyStringMap[VirtualKeyCode.NONAME] = "[NONAME]"; // /* Reserved for future use */
            keyStringMap[VirtualKeyCode.PA1] = "[PA1]"; // /* PA1 key */
            // OEM_CLEAR is given the same text as CLEAR, so the two keys cannot be told apart in
            // the display.
            keyStringMap[VirtualKeyCode.OEM_CLEAR] = "[Clear]"; // /* Clear key*/

        }

        /// <summary>
        /// The static constructor fills all three maps before any GetString, ToString or
        /// constructor call can read them.
        /// </summary>
        static KeyDefinition()
        {
            initMouseStringMap();
            initKeyStringMap();
        }

        public static string GetString(VirtualKeyCode vkc)
        {
            // The indexer throws KeyNotFoundException for any code that has no entry in the map.
            // The GetString overloads below behave the same way.
            return keyStringMap[vkc];
        }

        public static string GetString(MouseButtonInput mbi)
        {
            return mButtonStringMap[mbi];
        }

        public static string GetString(MouseMoveInput mmi)
        {
            return mMoveStringMap[mmi];
        }


        /// <summary>
        /// These setters are private: values come only from init or from the serializer. An
        /// instance is therefore not changed after construction by code outside this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MouseMoveInput MouseMove { get; private set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MouseButtonInput MouseButton { get; private set; }
        /// <summary>
        /// This is the stored, sorted key list. Order-sensitive comparisons between definitions
        /// rely on the sort done in init.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VirtualKeyCode[] KeyCodes { get; private set; }



        /// <summary>
        /// All constructors go through this method, so the copy, the null handling and the sort
        /// apply to every instance created in code.
        /// </summary>
        void init(VirtualKeyCode [] keys, MouseMoveInput mouseMove = MouseMoveInput.NONE, MouseButtonInput mouseButton = MouseButtonInput.NONE)
        {
            this.MouseMove = mouseMove;
            this.MouseButton = mouseButton;
            if (keys != null)
            {
                // The array is copied so that later changes to the caller's array cannot change
                // this definition.
                this.KeyCodes = (VirtualKeyCode[]) keys.Clone();
            }
            else
            {
                // A null key list becomes an empty array, so instances built by a constructor
                // never hold null KeyCodes.
                this.KeyCodes = new VirtualKeyCode[0];
            }
            // Sorting puts the keys in VirtualKeyCode value order, not the order the caller gave.
            // {VK_C, CONTROL} and {CONTROL, VK_C} therefore store the same array, and ToString
            // always lists them in value order. This runs after the copy, so the caller's own
            // array is never reordered.
            Array.Sort(KeyCodes);

        }

        /// <summary>
        /// Every parameter is optional. Keys, movement and button can be combined freely, and any
        /// part may be left empty.
        /// </summary>
        public KeyDefinition(VirtualKeyCode[] keys = null, MouseMoveInput mouseMove = MouseMoveInput.NONE, MouseButtonInput mouseButton = MouseButtonInput.NONE)
        {
            init(keys, mouseMove, mouseButton);
        }
        /// <summary>
        /// This overload allows a key list to be written inline, such as new
        /// KeyDefinition(VirtualKeyCode.CONTROL, VirtualKeyCode.VK_C). The mouse parts stay NONE.
        /// </summary>
        public KeyDefinition(params VirtualKeyCode[] keys)
        {
            init(keys);
        }

        public override string ToString()
        {
            string str = "";
            // The null test covers instances whose KeyCodes was never set by a constructor, for
            // example after deserialization. Such an instance and an empty one both contribute no
            // key text.
            if (KeyCodes != null && KeyCodes.Length > 0)
            {
                // Every stored key must have an entry in keyStringMap, or ToString throws instead
                // of skipping the key.
                str += keyStringMap[KeyCodes[0]];
                for (int i = 1; i < KeyCodes.Length; i++)
                {
                    str += "+" + keyStringMap[KeyCodes[i]];
                }
            }

            // Mouse parts always come after the keys, movement before button. A "+" is added only
            // when text already precedes it. For example, keys {VK_C, CONTROL} with button LEFT
            // give "[Ctrl]+C+[マウス左ボタン]", and a definition with nothing set gives "".
            if (MouseMove != MouseMoveInput.NONE)
            {
                if (str.Length > 0)
                {
                    str += "+";
                }
                str += mMoveStringMap[MouseMove];
            }

            // NONE is skipped here, so the "なし" text appears only through GetString and never
            // inside ToString.
            if (MouseButton != MouseButtonInput.NONE)
            {
                if (str.Length > 0)
                {
                    str += "+";
                }
                str += mButtonStringMap[MouseButton];
            }

            return str;
        }


        /// <summary>
        /// The returned object is typed as object to satisfy ICloneable, so callers must cast it
        /// back to KeyDefinition.
        /// </summary>
        public object Clone()
        {
            // The copied array goes through the constructor, which copies it again and re-sorts
            // it. The clone therefore shares no array with this instance, and editing one leaves
            // the other unchanged.
            KeyDefinition clone = new KeyDefinition((VirtualKeyCode[])KeyCodes.Clone(), this.MouseMove, this.MouseButton);
            return clone;
        }
    }
}
