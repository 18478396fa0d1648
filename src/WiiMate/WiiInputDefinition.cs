/*
 * Maps each Wii remote, Nunchuk and Classic Controller input to a KeyDefinition and keeps those
 * mappings in an XML settings file. GetName supplies the Japanese label for each input.
 * LoadDefault fills in a mapping for all 31 inputs. WriteToFile and ReadFromFile store and restore
 * the dictionary with DataContractSerializer. If the file can't be opened, ReadFromFile returns
 * null. If the file opens but can't be parsed, ReadFromFile shows a message, rebuilds the
 * defaults, and replaces the file with them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using WindowsInput.Native;
using System.Runtime.Serialization;
using System.IO;
using System.Windows.Forms;

namespace WiiMate
{
    //Wiiリモコンの入力一覧
    [Serializable]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    class WiiInputDefinition
    {
        /// <summary>
        /// Items is the only member marked DataMember, so it is the only state written to and read
        /// from the file. DataContractSerializer creates the object without running the
        /// constructor, so after ReadFromFile this dictionary holds exactly what the XML supplied.
        /// </summary>
        [DataMember] public Dictionary<WiiInputType, KeyDefinition> Items;
        public WiiInputDefinition()
        {
            // The dictionary starts empty. Entries appear only through LoadDefault,
            // deserialization, or direct writes by callers.
            Items = new Dictionary<WiiInputType, KeyDefinition>();
        }

        //入力名を取得
        public static string GetName(WiiInputType type)
        {
            // This switch covers the same 31 inputs that LoadDefault maps. Any other value falls
            // to the default case and returns an empty string.
            switch (type)
            {
                case WiiInputType.BUTTON_UP: return "十字キー ↑";
                case WiiInputType.BUTTON_DOWN: return "十字キー ↓";
                case WiiInputType.BUTTON_LEFT: return "十字キー ←";
                case WiiInputType.BUTTON_RIGHT: return "十字キー →";
                case WiiInputType.BUTTON_A: return "Aボタン";
                case WiiInputType.BUTTON_B: return "Bボタン";
                case WiiInputType.BUTTON_MINUS: return "(-)ボタン";
                case WiiInputType.BUTTON_HOME: return "HOMEボタン";
                case WiiInputType.BUTTON_PLUS: return "(+)ボタン";
                case WiiInputType.BUTTON_ONE: return "(1)ボタン";
                case WiiInputType.BUTTON_TWO: return "(2)ボタン";
                case WiiInputType.NUNCHUK_C: return "ヌンチャク Cボタン";
                case WiiInputType.NUNCHUK_Z: return "ヌンチャク Zボタン";
                case WiiInputType.NUNCHUK_JS: return "ヌンチャク スティック";
                case WiiInputType.CLASSIC_UP: return "クラシックコントローラ 十字キー ↑";
                case WiiInputType.CLASSIC_DOWN: return "クラシックコントローラ 十字キー ↓";
                case WiiInputType.CLASSIC_LEFT: return "クラシックコントローラ 十字キー ←";
                case WiiInputType.CLASSIC_RIGHT: return "クラシックコントローラ 十字キー →";
                case WiiInputType.CLASSIC_MINUS: return "クラシックコントローラ SELECTボタン";
                case WiiInputType.CLASSIC_HOME: return "クラシックコントローラ HOMEボタン";
                case WiiInputType.CLASSIC_PLUS: return "クラシックコントローラ STARTボタン";
                case WiiInputType.CLASSIC_JSL: return "クラシックコントローラ 左スティック";
                case WiiInputType.CLASSIC_JSR: return "クラシックコントローラ 右スティック";
                case WiiInputType.CLASSIC_A: return "クラシックコントローラ aボタン";
                case WiiInputType.CLASSIC_B: return "クラシックコントローラ bボタン";
                case WiiInputType.CLASSIC_X: return "クラシックコントローラ Xボタン";
                case WiiInputType.CLASSIC_Y: return "クラシックコントローラ Yボタン";
                case WiiInputType.CLASSIC_ZL: return "クラシックコントローラ ZLボタン";
                case WiiInputType.CLASSIC_ZR: return "クラシックコントローラ ZRボタン";
                case WiiInputType.CLASSIC_TL: return "クラシックコントローラ Lボタン";
                case WiiInputType.CLASSIC_TR: return "クラシックコントローラ Rボタン";
                default: return "";
            }
        }

        //デフォルト設定をロード
        public void LoadDefault()
        {
            // Each indexer assignment adds the key or replaces its value. Calling this on an
            // existing definition therefore overwrites all 31 entries and leaves any other keys as
            // they are.
            Items[WiiInputType.BUTTON_UP] = new KeyDefinition(VirtualKeyCode.PRIOR);
            Items[WiiInputType.BUTTON_DOWN] = new KeyDefinition(VirtualKeyCode.NEXT);
            Items[WiiInputType.BUTTON_LEFT] = new KeyDefinition(VirtualKeyCode.BROWSER_BACK);
            Items[WiiInputType.BUTTON_RIGHT] = new KeyDefinition(VirtualKeyCode.BROWSER_FORWARD);
            Items[WiiInputType.BUTTON_A] = new KeyDefinition(VirtualKeyCode.SPACE);
            Items[WiiInputType.BUTTON_B] = new KeyDefinition(VirtualKeyCode.MENU);
            // Entries built from an array bind one input to several keys together. For example,
            // the minus button gets CONTROL together with OEM_MINUS.
            Items[WiiInputType.BUTTON_MINUS] = new KeyDefinition(new VirtualKeyCode[2] { VirtualKeyCode.CONTROL, VirtualKeyCode.OEM_MINUS });
            Items[WiiInputType.BUTTON_PLUS] = new KeyDefinition(new VirtualKeyCode[2] { VirtualKeyCode.CONTROL, VirtualKeyCode.OEM_PLUS});
            Items[WiiInputType.BUTTON_HOME] = new KeyDefinition(new VirtualKeyCode[3] { VirtualKeyCode.VK_D, VirtualKeyCode.CONTROL, VirtualKeyCode.ESCAPE});
            Items[WiiInputType.BUTTON_ONE] = new KeyDefinition(new VirtualKeyCode[2] { VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Z});
            Items[WiiInputType.BUTTON_TWO] = new KeyDefinition(new VirtualKeyCode[2] { VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Y});
            // When the key list is null, the entry acts only through the mouse. Here Nunchuk C is
            // the left button, Z is the right button, and the stick scrolls.
            Items[WiiInputType.NUNCHUK_C] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.LEFT);
            Items[WiiInputType.NUNCHUK_Z] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.RIGHT);
            Items[WiiInputType.NUNCHUK_JS] = new KeyDefinition(null, MouseMoveInput.SCROLL, MouseButtonInput.NONE);
            // Every Classic Controller input still gets an entry, mapped to no key, no mouse
            // movement and no mouse button. A lookup by any WiiInputType therefore finds a value
            // after LoadDefault.
            Items[WiiInputType.CLASSIC_UP] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_DOWN] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_LEFT] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_RIGHT] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_MINUS] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_HOME] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_PLUS] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_JSL] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_JSR] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_A] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_B] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_X] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_Y] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_ZL] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_ZR] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_TL] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
            Items[WiiInputType.CLASSIC_TR] = new KeyDefinition(null, MouseMoveInput.NONE, MouseButtonInput.NONE);
        }

        //設定ファイルに書き出し
        public void WriteToFile(string filename)
        {
            // Every failure is shown to the user; a write to a read-only or missing folder leaves
            // the old file untouched or an empty file behind.
            try
            {
                // FileMode.Create makes a new file or truncates an existing one before anything is
                // written.
                using (FileStream file = new FileStream(filename, System.IO.FileMode.Create))
                using (XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8))
                {
                    // Indented formatting only changes the layout of the file, not the data
                    // written into it.
                    writer.Formatting = Formatting.Indented;
                    // The serializer writes only members that carry DataMember, which here means
                    // Items.
                    DataContractSerializer ds = new DataContractSerializer(typeof(WiiInputDefinition));
                    ds.WriteObject(writer, this);
                    writer.Close();
                    file.Close();
                }
            }
            catch (SerializationException e)
            {
                // WriteObject raises a SerializationException when the object graph can't be
                // serialized. This branch and the general branch below show the same message with
                // the exception text appended.
                MessageBox.Show("定義ファイルの書き込みに失敗しました。" + e.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show("定義ファイルの書き込みに失敗しました。" + e.Message);
            }
        }

        //設定ファイルから読み取り
        public static WiiInputDefinition ReadFromFile(string filename)
        {
            // ks stays null when the file can't be opened. In that case the caller receives null
            // and must supply its own defaults.
            WiiInputDefinition ks = null;

            FileStream file = null;
            try
            {
                // FileMode.Open throws if the file does not exist, unlike the Create mode used for
                // writing.
                file = new FileStream(filename, System.IO.FileMode.Open);
            }
            catch(FileNotFoundException)
            {
                // A missing file is handled the same way as every other open error. file is left
                // null and no message is shown.
                file = null;
            }
            catch(Exception)
            {
                file = null;
            }

            if (file != null)
            {
                try
                {
                    // The reader uses default quota limits, so a settings document that exceeds
                    // them fails here and takes the reset path below.
                    XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(file, new XmlDictionaryReaderQuotas());
                    DataContractSerializer ds = new DataContractSerializer(typeof(WiiInputDefinition));
                    // Passing true checks that the root element matches the WiiInputDefinition
                    // contract name. An XML file with a different root element throws and leads to
                    // the reset.
                    ks = (WiiInputDefinition)ds.ReadObject(reader, true);
                    reader.Close();
                    file.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("設定ファイル " + filename + " の読み込みに失敗しました。\r\n" + e.Message + "\r\nファイルの初期化を行います。\r\n");
                    // ks is still null when ReadObject itself threw. It is non-null only if the
                    // exception came from one of the Close calls after the assignment.
                    if (ks == null)
                    {
                        ks = new WiiInputDefinition();
                    }
                    ks.LoadDefault();
                    // The stream is closed before the delete because the handle opened above would
                    // otherwise block deletion of the file.
                    file.Close();
                    File.Delete(filename);
                    // WriteToFile reports its own failures with a message box. Even if writing
                    // fails, the in-memory defaults are still returned.
                    ks.WriteToFile(filename);
                }
                // This also releases the stream after a successful read. There it was already
                // closed, and a second dispose has no further effect.
                file.Dispose();
            }
            // The result is null when the file couldn't be opened, the loaded definition on
            // success, or the defaults after a reset.
            return ks;
        }
    }
}
