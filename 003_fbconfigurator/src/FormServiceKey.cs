/*
 * Keyboard matrix test for the device. Once the window is shown, checkKeyStart polls the key state
 * through ValvimexFb in a loop until FormClosing calls checkKeyStop. Each response that differs
 * from the previous one goes to checkKeyPressed and then to checkKeyShow. checkKeyPressed updates
 * the strings of unconnected and short-circuited keys and the ok/failed verdict. checkKeyShow
 * redraws the keypad picture with gray, red and outlined keys. Key sets are strings with one char
 * per key, matched against the ioKey of the IOKEYXY entries to find each key's x/y position. When
 * the loop ends, the result text is printed, the keys are unlocked and the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using fb_configurator.Properties;
using fb_configurator.protocol;

namespace fb_configurator
{
    /// <summary>
    /// Diese Klasse ist für das Anzeigen der gefundenen Tastenmatrix in einem Fenster verantwortlich.
    /// </summary>



    public class FormServiceKey : Form
    {


        private ValvimexFb m_valvimexFb;


        // private
        string checkKeyResult = "";
        /// <summary>
        /// Keys never yet seen pressed. This starts as every key of IOKEYXY, one char each, and
        /// loses a key once it appears in any response.
        /// </summary>
        string checkKeyUnconnected = "";
        /// <summary>
        /// Keys seen pressed together with another key; a key leaves this set when it is later seen
        /// pressed alone.
        /// </summary>
        string checkKeyShortcircuit = "";
        /// <summary>
        /// Recent distinct responses, newest first, at most five; index 0 is what each new response
        /// is compared with.
        /// </summary>
        List<string> checkKeyLast = new List<string>();
        bool checkKeyRunning = false;
        bool checkKeyOk = false;
        bool checkKeyFailed = false;
        /// <summary>
        /// Copy of the untouched background picture, made on the first draw so every redraw starts
        /// from the clean image and not from the previous drawing.
        /// </summary>
        Bitmap checkKeyLastBmp = null;

        private System.ComponentModel.IContainer components = null;
        private PictureBox pic_checkKey;





        public FormServiceKey(ValvimexFb valvimexFb)
        {
            InitializeComponent();
            Icon = (Icon)CLang.getIcon("ProgrammIcon_FB_Conf_64");

            m_valvimexFb = valvimexFb;
            CLang.tl8(this, Name);
        }


        private void FormServiceKey_Shown(object sender, EventArgs e)
        {
            checkKeyStart();
        }

        private void FormServiceKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            checkKeyStop();
        }




        /// <summary>
        /// Translates the text in the given context through CLang.tl8, passing false as the third
        /// argument.
        /// </summary>
        public static string tl8(string myString, string context)
        {
            return CLang.tl8(myString, context, false);
        }








        /// <summary>
        /// Aktiviert die Tastaturmatrix Diagnose und die Anzeige im Hauptfenster.
        /// </summary>
        void checkKeyStart()
        {
            // Re-entry guard: a second start while the loop is running returns at once.
            if (checkKeyRunning)
            {
                return;
            }
            checkKeyRunning = true;

            try
            {
                checkKeyResult = "";
                checkKeyUnconnected = "";
                for (int i = 0; i < ValvimexFb.IOKEYXY.Length; i++)
                {
                    checkKeyUnconnected += ((char)ValvimexFb.IOKEYXY[i].ioKey).ToString();
                }
                checkKeyShortcircuit = "";
                checkKeyLast.Clear();
                // Seeds index 0 with an empty response so the first comparison in checkKeyTx has a
                // value; an empty first response then counts as no change.
                checkKeyLast.Insert(0, ""); // erste Stelle redundant
                // Draws the start state, with every key gray as unconnected, and builds the result
                // text without printing it.
                checkKeyShow("");
                checkKeyResultLog(false);

                // Polls until checkKeyStop clears checkKeyRunning from FormClosing; each pass
                // sends one key-state request.
                while (checkKeyRunning)
                {
                    checkKeyTx();
                }
            }
            finally
            {
                // Runs after an exception too: prints the final result, unlocks the keys on the
                // device and closes the window.
                checkKeyResultLog();
                m_valvimexFb.txIoKeyUnlock();
                Close();
            }
        }

        /// <summary>
        /// Beendet die Tastaturmatrix Diagnose und die Anzeige im Hauptfenster.
        /// </summary>
        void checkKeyStop()
        {
            checkKeyRunning = false;
        }

        /// <summary>
        /// Startet einen neuen Testlauf der Matrix.
        /// </summary>
        void checkKeyTx()
        {

            m_valvimexFb.txIoKeyState(1000, delegate(ProtocolPacket responsePacket)
            {
                ProtocolPacket.Region region = responsePacket.GetBody();
                // The body is read as a Log. Three leading bytes are skipped before the
                // zero-terminated ASCII text, which holds one char per pressed key.
                Log log = new Byt(region.bytes, region.offset, region.length).To<Log>();
                log.readToUInt8(); // Verhinderung Text
                log.readToUInt8(); // Verhinderung Ausgabe
                log.readToUInt8(); // Verhinderung Ende Ausgabe
                string found = log.readAsciiZToStr(log.length);

                // Only a response that differs from the previous one is evaluated and drawn, so
                // holding a key down does not redraw on every poll.
                if (checkKeyLast[0] != found) // Veränderung zum letzten Zustand
                {
                    checkKeyLast.Insert(0, found);
                    if (checkKeyLast.Count() > 5)
                    {
                        // Drops the oldest entry to keep the history at five.
                        checkKeyLast.RemoveAt(checkKeyLast.Count() - 1);
                    }

                    checkKeyPressed(found);  // Laufenden Test im Hauptfenster anzeigen
                    checkKeyShow(found);    // Durest bei Timeout muss der letzte
                    // Zustand untersucht werden
                }

            }, delegate(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
            {
                // A failed request is only printed, and the loop in checkKeyStart then sends the
                // next one.
                FormFb.dbgPrint("dbg: key_check KEYBOARD_KEY_STATE FAILED: " + exception.Message);

            });
        }


        /// <summary>
        /// Zeigt anhand der Positionen das Tastenbild ind der Oberfläche an.
        /// </summary>
        void checkKeyShow(string found)
        {
            if (null == checkKeyLastBmp)
            {
                checkKeyLastBmp = new Bitmap(pic_checkKey.BackgroundImage);
            }
            pic_checkKey.BackgroundImage = checkKeyLastBmp;

            // Each draw works on a fresh copy of the clean image and shows it only at the end.
            Bitmap lastScreen = new Bitmap(pic_checkKey.BackgroundImage);
            int offsetX = 3;
            int offsetY = 6;

            // Alles Magic Matrix Size und Image Size für Bullshit Tabelle
            int matrixX = 88;      // Verschiebung Zeile weil hinten dran mehr Abstand ist (außen klein , innen groß)
            int matrixY = 66;      // kleiner
            int imageDeltaX = 87;  // deltaX oben rechts und links vom Matrixbild   original: 82
            int imageDeltaY = 365; // deltaY oben und deltaY unten vom Matrixbild  original: 280
            int keyDX = 20;        // gewünschter Abstand Tasten in x
            int keyDY = 19;        // gewünschter Abstand Tasten in y
            // Key cell size follows from the image size. For a 415 x 931 image: imageWidthMinus =
            // 415 - 87 + 20 = 348, imageDX = (348 - 88) / 3 = 86 and keyWidth = 66. Likewise
            // imageHeightMinus = 931 - 365 + 19 = 585, imageDY = (585 - 66) / 6 = 86 and keyHeight
            // = 67. offsetX and offsetY act as divisors, splitting the area into 3 columns and 6
            // rows.
            int imageWidthMinus = pic_checkKey.BackgroundImage.Width - imageDeltaX + keyDX;
            int imageHeightMinus = pic_checkKey.BackgroundImage.Height - imageDeltaY + keyDY;
            int imageDX = (imageWidthMinus - matrixX) / offsetX;
            int keyWidth = imageDX - keyDX;
            int imageDY = (imageHeightMinus - matrixY) / offsetY;
            int keyHeight = imageDY - keyDY;


            // show short circuit
            for (int i = 0; i < checkKeyShortcircuit.Length; i++)
            {
                char c = checkKeyShortcircuit[i];
                // A char missing from IOKEYXY falls back to the first entry. In this loop the last
                // matching entry wins; in the pressed-key loop below, the first one does.
                ValvimexFb.IoKeyXY keyXY = ValvimexFb.IOKEYXY[0];
                for (int j = 0; j < ValvimexFb.IOKEYXY.Length; j++)
                {
                    if ((char)ValvimexFb.IOKEYXY[j].ioKey == c)
                        keyXY = ValvimexFb.IOKEYXY[j];
                }
                // y counts rows upward from the bottom of the image. With the numbers above, a key
                // at x 1, y 2 gets X = 88 + 86 = 174 and Y = 931 - 67 - (66 + 172) = 626.
                Rectangle keyRect = new Rectangle(matrixX + imageDX * keyXY.x,
                                                  pic_checkKey.BackgroundImage.Height - keyHeight - (matrixY + imageDY * keyXY.y),
                                                  keyWidth,
                                                  keyHeight);

                // Short-circuited keys are filled red first, then unconnected keys are filled
                // gray, and pressed keys get a black outline last, so the outline stays visible
                // over any fill.
                for (int j = keyRect.Y; j < keyRect.Y + keyRect.Height; j++)
                {
                    for (int k = keyRect.X; k < keyRect.X + keyRect.Width; k++)
                        lastScreen.SetPixel(k, j, Color.Red);
                }
            }

            // show unconnected
            for (int i = 0; i < checkKeyUnconnected.Length; i++)
            {
                char c = checkKeyUnconnected[i];
                ValvimexFb.IoKeyXY keyXY = ValvimexFb.IOKEYXY[0];
                for (int j = 0; j < ValvimexFb.IOKEYXY.Length; j++)
                {
                    if ((char)ValvimexFb.IOKEYXY[j].ioKey == c)
                        keyXY = ValvimexFb.IOKEYXY[j];
                }
                Rectangle keyRect = new Rectangle(matrixX + imageDX * keyXY.x,
                                                  pic_checkKey.BackgroundImage.Height - keyHeight - (matrixY + imageDY * keyXY.y),
                                                  keyWidth,
                                                  keyHeight);
                for (int j = keyRect.Y; j < keyRect.Y + keyRect.Height; j++)
                {
                    for (int k = keyRect.X; k < keyRect.X + keyRect.Width; k++)
                        lastScreen.SetPixel(k, j, Color.Gray);
                }
            }

            // show active
            for (int i = 0; i < found.Length; i++)
            {
                char c = found[i];
                ValvimexFb.IoKeyXY keyXY = ValvimexFb.IOKEYXY[0];
                for (int j = 0; j < ValvimexFb.IOKEYXY.Length; j++)
                {
                    if ((char)ValvimexFb.IOKEYXY[j].ioKey == c)
                    {
                        keyXY = ValvimexFb.IOKEYXY[j];
                        break;
                    }
                }
                Rectangle keyRect = new Rectangle(matrixX + imageDX * keyXY.x,
                                                  pic_checkKey.BackgroundImage.Height - keyHeight - (matrixY + imageDY * keyXY.y),
                                                  keyWidth,
                                                  keyHeight);
                // The bottom and right lines lie at Y + Height and X + Width, one pixel outside
                // the area the fills cover.
                for (int j = keyRect.X; j < keyRect.X + keyRect.Width; j++) // top
                    lastScreen.SetPixel(j, keyRect.Y, Color.Black);
                for (int j = keyRect.X; j < keyRect.X + keyRect.Width; j++) // bottom
                    lastScreen.SetPixel(j, keyRect.Y + keyRect.Height, Color.Black);
                for (int j = keyRect.Y; j < keyRect.Y + keyRect.Height; j++) // left
                    lastScreen.SetPixel(keyRect.X, j, Color.Black);
                for (int j = keyRect.Y; j < keyRect.Y + keyRect.Height; j++) // right
                    lastScreen.SetPixel(keyRect.X + keyRect.Width, j, Color.Black);
            }

            // show bitmap
            pic_checkKey.BackgroundImage = lastScreen;
            pic_checkKey.Refresh();
        }

        /// <summary>
        /// Analysiert kurzgeschlossene und abgerissene Leitungen im laufenden Test.
        /// Die Anzeige ist in den entsprechenden Listen hinterlegt und wird im Update Aufruf
        /// neu gezeichnet und neu nach fehlern ausgewertetwertet.
        /// </summary>
        /// <param name="found">Einzelne Taste der Matrix</param>
        void checkKeyPressed(string found)
        {
            /// Taste erkannt: Fehler unverbunden entfernen
            for (int i = 0; i < found.Length; i++)
            {
                // Every pressed key is removed from the unconnected set, one char at a time.
                checkKeyUnconnected = checkKeyUnconnected.Replace(found.Substring(i, 1), "");
            }

            /// Tastenfehler kurzgeschlossen
            if (found.Length != 0)
            {
                // For example, the response "ab" adds a and b to the short-circuit set, and a
                // later response "a" removes a again, leaving b.
                if (1 == found.Length)  // eine Taste erkannt und zeitlich gelöst: Tastenfehler entfernen
                {
                    checkKeyShortcircuit = checkKeyShortcircuit.Replace(found.Substring(0, 1), "");
                }
                else // eins mehrerer gedrückt: letzten Stand und aktuelle merken
                {
                    for (int i = 0; i < found.Length; i++)
                    {
                        if (!checkKeyShortcircuit.Contains (found[i]))
                        {
                            checkKeyShortcircuit += found[i].ToString();
                        }
                    }
                }
            }


            /// Abschlußbewertung: alle Tasten gedrückt
            if (0 == checkKeyUnconnected.Length)
            {
                // Once every key has been seen the verdict follows the current state: failed if
                // any short circuit remains, otherwise ok.
                checkKeyFailed = (0 != checkKeyShortcircuit.Length);
                checkKeyOk = (!checkKeyFailed);
                return;
            }

            /// Abschlußbewertung: Kurzschluss erkannt
            if (!checkKeyFailed && (0 != checkKeyShortcircuit.Length))
            {
                // Before all keys are seen, any short circuit marks the test failed. The flag
                // stays set even if that key is later seen alone, until every key has been seen
                // and the rule above recomputes it.
                checkKeyFailed = true;
                checkKeyOk = (!checkKeyFailed);
                return;
            }
        }

        /// <summary>
        /// Erstellt die Anzeige, ob die Tastenmatrix richtig funktioniert.
        /// </summary>
        /// <param name="output">Bei true wird in der Konsole und dem LOG fenster ausgegeben</param>
        /// <returns>ergebnis des Testes zurückgeben</returns>
        string checkKeyResultLog(bool output = true)
        {
            string str = "";
            Color color = Color.Black;

            // The short-circuit part and the unconnected part are joined with commas and shown in
            // red. The ok text in green is used only when both sets are empty.
            str += checkKeyResult;
            if ("" != checkKeyShortcircuit)
            {
                str += ", ";
                str += string.Format(tl8("Tasten '{0}' kurzgeschlossen oder gleichzeitig gedrückt", "fb_check"), checkKeyShortcircuit);
                color = Color.Red;
            }
            if ("" != checkKeyUnconnected)
            {
                if ("" != str)
                {
                    str += ", ";
                }
                str += String.Format(tl8("Tasten '{0}' unverbunden oder ungetestet", "fb_check"), checkKeyUnconnected);
                color = Color.Red;
            }
            if ("" == str)
            {
                str += tl8("Tastaturtest ok", "fb_check");
                color = Color.Green;
            }

            // Printed only on request: checkKeyStart builds the text silently at start and prints
            // it at the end.
            if (output)
            {
                FormFb.sConsoleWrite(str, new string[0], color, true, true);
            }

            return (str);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pic_checkKey = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_checkKey)).BeginInit();
            this.SuspendLayout();
            //
            // pic_checkKey
            //
            this.pic_checkKey.BackgroundImage = Resources.Fernbedienung_Layout_2018_09_17_415x931;
            this.pic_checkKey.BackgroundImageLayout = ImageLayout.Zoom;
            this.pic_checkKey.ErrorImage = null;
            this.pic_checkKey.InitialImage = null;
            this.pic_checkKey.Location = new Point(10, 9);
            this.pic_checkKey.Margin = new Padding(2, 2, 2, 2);
            this.pic_checkKey.Name = "pic_checkKey";
            this.pic_checkKey.Size = new Size(210, 446);
            this.pic_checkKey.TabIndex = 245;
            this.pic_checkKey.TabStop = false;
            //
            // FormServiceKey
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(233, 474);
            this.Controls.Add(this.pic_checkKey);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "FormServiceKey";
            this.Text = "FB keyboard check";
            this.FormClosing += new FormClosingEventHandler(this.FormServiceKey_FormClosing);
            this.Shown += new EventHandler(this.FormServiceKey_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_checkKey)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
