/*
 * Service window for testing the device display through ValvimexFb. The combo box sends a test
 * pattern (empty, full, logo) or releases the display. The two track bars, contrast 0 to 100 and
 * brightness 30 to 100 in steps of 5, send both values on every scroll. display_to_fb writes the
 * values, reads them back into the labels and, on its first run, saves the EEPROM brightness and
 * contrast taken from the config. When the window closes, checkDisplayStop writes those saved
 * values back to the device and releases the display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravivio;
using fb_configurator;
using fb_configurator.Properties;
using fb_configurator.protocol;
using static fb_configurator.protocol.SequenceLayer;

namespace fb_configurator
{
    public class FormServiceDisplay : Form
    {


        private ValvimexFb m_valvimexFb;
        private ValvimexFb.Config m_valvimexFbConfig;



        // privat
        byte checkDisplayLastBrightness = 255;
        /// <summary>
        /// 255 marks that nothing is saved yet. display_to_fb saves the EEPROM values on first use;
        /// checkDisplayStop writes them back and sets 255 again.
        /// </summary>
        byte checkDisplayLastContrast = 255;
        /// <summary>
        /// displayEntered counts active display_to_fb calls. displayPending tells the outermost
        /// call to send again because the bars moved in the meantime.
        /// </summary>
        int displayEntered = 0;
        bool displayPending = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_checkDisplay;
        private GroupBox gb_brightness_contrast;
        private Label lbl_service_contrast_found;
        private Label lbl_service_brightness_found;
        private TrackBar trackBar_service_contrast;
        private TrackBar trackBar_service_brightness;
        private Label lbl_service_contrast;
        private Label lbl_service_brightness;
        private ComboBox cb_checkDisplay;


        public FormServiceDisplay(ValvimexFb valvimexFb, ValvimexFb.Config valvimexFbConfig)
        {
            InitializeComponent();
            Icon = (Icon)CLang.getIcon("ProgrammIcon_FB_Conf_64");

            m_valvimexFb = valvimexFb;
            m_valvimexFbConfig = valvimexFbConfig;

            int min = 0;
            int max = 100;

            // Anzeige Kontrast
            trackBar_service_contrast.Minimum = min;
            trackBar_service_contrast.Maximum = max;
            trackBar_service_contrast.LargeChange = trackBar_service_contrast.TickFrequency = 5;

            min = 30;
            max = 100;

            // Anzeige Helligkeit
            trackBar_service_brightness.Minimum = min;
            trackBar_service_brightness.Maximum = max;
            trackBar_service_brightness.LargeChange = trackBar_service_brightness.TickFrequency = 5;

            // TrackBar.Value throws when the stored value lies outside Minimum..Maximum. The empty
            // catch then keeps the bar at its current position, as with a stored brightness below
            // 30.
            try
            {
                trackBar_service_brightness.Value = m_valvimexFbConfig.eepromConfig.brightness;
            }
            catch
            {
            }

            try
            {
                trackBar_service_contrast.Value = m_valvimexFbConfig.eepromConfig.contrast;
            }
            catch
            {
            }


            // Sends the bar values once at start; this first call also saves the EEPROM values for
            // restoring on close.
            display_to_fb();
            CLang.tl8(this, Name);
        }



        private void FormServiceDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead even when restoring the values or releasing the display fails.
            try
            {
                checkDisplayStop();
            }
            catch
            {
            }
        }

        // Kontrast und Helligkeit zum fb schicken
        private void display_to_fb()
        {
            try
            {
                displayEntered++;
                displayPending = true;

                // Only the outermost call sends, while a nested call just sets displayPending and
                // leaves. Trace: the outer call raises the counter from 0 to 1 and sends, and a
                // nested call raises it to 2, sets pending and drops back to 1 in finally. The
                // outer loop then sees pending and sends the newer bar values again, and its
                // finally returns the counter to 0.
                if (displayEntered == 1)
                {
                    // merken zum wiederherstellen
                    if (255 == checkDisplayLastBrightness)
                    {
                        checkDisplayLastBrightness = m_valvimexFbConfig.eepromConfig.brightness;
                    }
                    if (255 == checkDisplayLastContrast)
                    {
                        checkDisplayLastContrast = m_valvimexFbConfig.eepromConfig.contrast;
                    }


                    do  // während Wert während bearbeitung geaendert wird
                    {
                        displayPending = false;
                        // Writes both bar values and reads them back. The labels show what the
                        // device reports (index 0 brightness, index 1 contrast), not the bar
                        // positions.
                        m_valvimexFb.txWrite_eepromConfigBrightnessContrast((byte)trackBar_service_brightness.Value,
                                                                       (byte)trackBar_service_contrast.Value,
                                                                       4000);
                        byte[] bc = m_valvimexFb.txRead_eepromConfigBrightnessContrast();
                        lbl_service_brightness_found.Text = bc[0].ToString();
                        lbl_service_contrast_found.Text = bc[1].ToString();
                    }
                    while (displayPending);
                }
            }
            finally
            {
                // Runs on every path, exceptions included, so the counter cannot stay above 0 and
                // block all later sends.
                displayEntered--;
            }
        }



        // display check stop
        private void checkDisplayStop()
        {
            if (255 != checkDisplayLastBrightness || 255 != checkDisplayLastContrast)
            {
                // Saved values are clamped to each bar's range because Value throws outside it,
                // but the unclamped values are the ones written: a saved brightness of 20 shows 30
                // on the bar while 20 is sent.
                trackBar_service_brightness.Value = Math.Min(Math.Max((int)checkDisplayLastBrightness, trackBar_service_brightness.Minimum), trackBar_service_brightness.Maximum);
                trackBar_service_contrast.Value   = Math.Min(Math.Max((int)checkDisplayLastContrast, trackBar_service_contrast.Minimum), trackBar_service_contrast.Maximum);
                m_valvimexFb.txWrite_eepromConfigBrightnessContrast(checkDisplayLastBrightness,
                                                               checkDisplayLastContrast,
                                                               4000);

                // Resetting to 255 keeps a second stop from writing again and lets the next
                // display_to_fb save fresh values.
                checkDisplayLastBrightness = 255;
                checkDisplayLastContrast = 255;
            }

            // Release is sent whether or not any values were restored.
            m_valvimexFb.txIoDisplayRelease();
        }







        // menu and button events

        private void cb_checkDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices follow the order of the combo box items; index 3, -1 and any other index
            // release the display.
            switch (this.cb_checkDisplay.SelectedIndex)
            {
                case 0:
                    m_valvimexFb.txIoDisplayClear(ValvimexFb.DisplayMode.EMPTY);
                    break;
                case 1:
                    m_valvimexFb.txIoDisplayClear(ValvimexFb.DisplayMode.FULL);
                    break;
                case 2:
                    m_valvimexFb.txIoDisplayLogo(ValvimexFb.DisplayMode.NORMAL);
                    break;
                case 3:
                default:
                    m_valvimexFb.txIoDisplayRelease();
                    break;
            }
        }

        private void trackBar_service_brightness_Scroll(object sender, EventArgs e)
        {
            display_to_fb();
        }

        private void trackBar_service_contrast_Scroll(object sender, EventArgs e)
        {
            display_to_fb();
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
            this.gb_checkDisplay = new GroupBox();
            this.gb_brightness_contrast = new GroupBox();
            this.lbl_service_contrast_found = new Label();
            this.lbl_service_brightness_found = new Label();
            this.trackBar_service_contrast = new TrackBar();
            this.trackBar_service_brightness = new TrackBar();
            this.lbl_service_contrast = new Label();
            this.lbl_service_brightness = new Label();
            this.cb_checkDisplay = new ComboBox();
            this.gb_checkDisplay.SuspendLayout();
            this.gb_brightness_contrast.SuspendLayout();
            ((ISupportInitialize)(this.trackBar_service_contrast)).BeginInit();
            ((ISupportInitialize)(this.trackBar_service_brightness)).BeginInit();
            this.SuspendLayout();
            //
            // gb_checkDisplay
            //
            this.gb_checkDisplay.Controls.Add(this.gb_brightness_contrast);
            this.gb_checkDisplay.Controls.Add(this.cb_checkDisplay);
            this.gb_checkDisplay.Location = new Point(12, 17);
            this.gb_checkDisplay.Margin = new Padding(3, 2, 3, 2);
            this.gb_checkDisplay.Name = "gb_checkDisplay";
            this.gb_checkDisplay.Padding = new Padding(3, 2, 3, 2);
            this.gb_checkDisplay.Size = new Size(377, 163);
            this.gb_checkDisplay.TabIndex = 243;
            this.gb_checkDisplay.TabStop = false;
            this.gb_checkDisplay.Text = "Displaytest";
            //
            // gb_brightness_contrast
            //
            this.gb_brightness_contrast.Controls.Add(this.lbl_service_contrast_found);
            this.gb_brightness_contrast.Controls.Add(this.lbl_service_brightness_found);
            this.gb_brightness_contrast.Controls.Add(this.trackBar_service_contrast);
            this.gb_brightness_contrast.Controls.Add(this.trackBar_service_brightness);
            this.gb_brightness_contrast.Controls.Add(this.lbl_service_contrast);
            this.gb_brightness_contrast.Controls.Add(this.lbl_service_brightness);
            this.gb_brightness_contrast.Location = new Point(12, 57);
            this.gb_brightness_contrast.Margin = new Padding(3, 2, 3, 2);
            this.gb_brightness_contrast.Name = "gb_brightness_contrast";
            this.gb_brightness_contrast.Padding = new Padding(3, 2, 3, 2);
            this.gb_brightness_contrast.Size = new Size(343, 87);
            this.gb_brightness_contrast.TabIndex = 242;
            this.gb_brightness_contrast.TabStop = false;
            this.gb_brightness_contrast.Text = "Helligkeit und Kontrast";
            //
            // lbl_service_contrast_found
            //
            this.lbl_service_contrast_found.AutoSize = true;
            this.lbl_service_contrast_found.Location = new Point(141, 50);
            this.lbl_service_contrast_found.Name = "lbl_service_contrast_found";
            this.lbl_service_contrast_found.Size = new Size(24, 17);
            this.lbl_service_contrast_found.TabIndex = 247;
            this.lbl_service_contrast_found.Text = "50";
            //
            // lbl_service_brightness_found
            //
            this.lbl_service_brightness_found.AutoSize = true;
            this.lbl_service_brightness_found.Location = new Point(141, 26);
            this.lbl_service_brightness_found.Name = "lbl_service_brightness_found";
            this.lbl_service_brightness_found.Size = new Size(32, 17);
            this.lbl_service_brightness_found.TabIndex = 246;
            this.lbl_service_brightness_found.Text = "100";
            //
            // trackBar_service_contrast
            //
            this.trackBar_service_contrast.AutoSize = false;
            this.trackBar_service_contrast.Location = new Point(204, 50);
            this.trackBar_service_contrast.Margin = new Padding(3, 2, 3, 2);
            this.trackBar_service_contrast.Name = "trackBar_service_contrast";
            this.trackBar_service_contrast.Size = new Size(125, 20);
            this.trackBar_service_contrast.TabIndex = 345;
            this.trackBar_service_contrast.Scroll += new EventHandler(this.trackBar_service_contrast_Scroll);
            //
            // trackBar_service_brightness
            //
            this.trackBar_service_brightness.AutoSize = false;
            this.trackBar_service_brightness.Location = new Point(204, 26);
            this.trackBar_service_brightness.Margin = new Padding(3, 2, 3, 2);
            this.trackBar_service_brightness.Name = "trackBar_service_brightness";
            this.trackBar_service_brightness.Size = new Size(125, 20);
            this.trackBar_service_brightness.TabIndex = 340;
            this.trackBar_service_brightness.Scroll += new EventHandler(this.trackBar_service_brightness_Scroll);
            //
            // lbl_service_contrast
            //
            this.lbl_service_contrast.AutoSize = true;
            this.lbl_service_contrast.Location = new Point(8, 50);
            this.lbl_service_contrast.Margin = new Padding(4, 0, 4, 0);
            this.lbl_service_contrast.Name = "lbl_service_contrast";
            this.lbl_service_contrast.Size = new Size(112, 17);
            this.lbl_service_contrast.TabIndex = 224;
            this.lbl_service_contrast.Text = "Display-Kontrast";
            //
            // lbl_service_brightness
            //
            this.lbl_service_brightness.AutoSize = true;
            this.lbl_service_brightness.Location = new Point(8, 26);
            this.lbl_service_brightness.Margin = new Padding(4, 0, 4, 0);
            this.lbl_service_brightness.Name = "lbl_service_brightness";
            this.lbl_service_brightness.Size = new Size(116, 17);
            this.lbl_service_brightness.TabIndex = 222;
            this.lbl_service_brightness.Text = "Display-Helligkeit";
            //
            // cb_checkDisplay
            //
            this.cb_checkDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_checkDisplay.FormattingEnabled = true;
            this.cb_checkDisplay.ItemHeight = 16;
            this.cb_checkDisplay.Items.AddRange(new object[] {
                "Display leer",
                "Display voll",
                "Display Logo",
                "Display Betrieb"});
            this.cb_checkDisplay.Location = new Point(23, 22);
            this.cb_checkDisplay.Margin = new Padding(4);
            this.cb_checkDisplay.Name = "cb_checkDisplay";
            this.cb_checkDisplay.Size = new Size(332, 24);
            this.cb_checkDisplay.TabIndex = 315;
            this.cb_checkDisplay.SelectedIndexChanged += new EventHandler(this.cb_checkDisplay_SelectedIndexChanged);
            //
            // FormServiceDisplay
            //
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(408, 191);
            this.Controls.Add(this.gb_checkDisplay);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormServiceDisplay";
            this.Text = "FB display check";
            this.FormClosing += new FormClosingEventHandler(this.FormServiceDisplay_FormClosing);
            this.gb_checkDisplay.ResumeLayout(false);
            this.gb_brightness_contrast.ResumeLayout(false);
            this.gb_brightness_contrast.PerformLayout();
            ((ISupportInitialize)(this.trackBar_service_contrast)).EndInit();
            ((ISupportInitialize)(this.trackBar_service_brightness)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
