using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MCUService;

namespace McuUpdate
{
	public class FormImage : Form
	{
		private dotNetDiskImager.DiskAccess.Disk disk;

		private string msg_0000;

		private FormImage.C_device cfast;

		private dotNetDiskImager.DiskAccess.CircularBuffer remainingTimeEstimator;

		private Stopwatch elapsedStopwatch;

		private string currentLicens;

		private dotNetDiskImager.DiskAccess.OperationProgressReportEventArgs report;

		private dotNetDiskImager.DiskAccess.OperationProgressChangedEventArgs changes;

		private dotNetDiskImager.DiskAccess.OperationFinishedEventArgs finished;

		private bool brestoreLincense;

		public bool bKeepOpen;

		private string currentLicenseFile;

		private dotNetDiskImager.DiskAccess.LastOperationInfo lastOperationInfo;

		private string licensePath;

		private readonly string[] byteUnits;

		private string updatePath;

		private IContainer components;

		private TextBox txt_filename;

		private TextBox txt_log;

		private Button btn_img_select;

		private Button btn_image_write;

		private Button btn_refresh_drives;

		private Label lbl_image_file;

		private TextBox txt_wnr_folder;

		private Label lbl_root_dir;

		private Button btn_wnr_select;

		private ComboBox combo_wnr;

		private Label lbl_wnr;

		private Label lbl_sn;

		private TextBox txt_sn;

		private TextBox txt_project;

		private Label lbl_project;

		private Button btn_edit_wnrlist;

		private Button btn_refresh_wnrlist;

		private GroupBox grp_drive;

		private ProgressBar pBar;

		private ComboBox combo_drive;

		private Button btn_image_read;

		private GroupBox grp_license;

		private System.Windows.Forms.Timer timer1;

		private Label lbl_state;

		private Label lbl_state2;

		private Button btn_cancel;

		private Label lbl_filter;

		private TextBox txt_filter;

		private Button btn_backup_license;

		private Button btn_restore_license;

		private Label lbl_drive;

		private Button btn_sw_update;

		private ListBox lb_licensefiles;

		private Button btn_license_list;

		private TextBox txt_license_info;

		private TextBox txt_current_license;

		public FormImage()
		{
			base.FormClosing += new FormClosingEventHandler(this.FormImage_FormClosing);
			base.Shown += new EventHandler(this.FormImage_Shown);
			base.Load += new EventHandler(this.FormImage_Load);
			this.msg_0000 = "msg_0000";
			this.remainingTimeEstimator = new dotNetDiskImager.DiskAccess.CircularBuffer(5);
			this.elapsedStopwatch = new Stopwatch();
			this.lastOperationInfo = new dotNetDiskImager.DiskAccess.LastOperationInfo();
			this.licensePath = "";
			this.byteUnits = new string[]
			{
				"",
				"k",
				"M",
				"G",
				"T"
			};
			this.updatePath = "";
			this.InitializeComponent();
		}

		private void consoleWrite(string s, params object[] values)
		{
			string @string = dravivio.CLang.getMsgStrings(s, values);
			this.txt_log.AppendText(DateTime.Now.ToString() + " > " + @string + Environment.NewLine);
		}

		private void LoadDriveSelectItems(bool getImmediate)
		{
			char[] logicalDrives = dotNetDiskImager.DiskAccess.Disk.GetLogicalDrives();
			this.combo_drive.Items.Clear();
			this.cfast = null;
			if (logicalDrives.Length != 0)
			{
				char[] array = logicalDrives;
				for (int i = 0; i < array.Length; i++)
				{
					char c = array[i];
					FormImage.C_device c_device = new FormImage.C_device(c);
					if (getImmediate)
					{
						try
						{
							this.combo_drive.Items.Add(string.Format("[{0}:\\] ({1:F3}GB) - {2}", c, c_device.DeviceLength, c_device.model));
							if ((c_device.DeviceLength > 6.0 && c_device.DeviceLength < 8.0 && c_device.model.Contains(this.txt_filter.Text)) || (c_device.DeviceLength > 37.0 && c_device.DeviceLength < 38.0 && c_device.model.Contains(this.txt_filter.Text)))
							{
								this.combo_drive.SelectedIndex = this.combo_drive.Items.Count - 1;
								this.cfast = c_device;
							}
						}
						catch (Exception)
						{
							Console.WriteLine("[{0}:\\] ({1}) - getting device information", c, c_device.DeviceLength);
						}
					}
				}
			}
		}

		private void btn_refresh_drive_Click(object sender, EventArgs e)
		{
			this.btn_refresh_drives.Enabled = false;
			this.LoadDriveSelectItems(true);
			this.btn_refresh_drives.Enabled = true;
		}

		private void txt_filename_TextChanged(object sender, EventArgs e)
		{
			if (File.Exists(this.txt_filename.Text))
			{
				this.txt_filename.BackColor = Color.LightGreen;
				McuUpdate.Properties.Settings.Default.imageFile = this.txt_filename.Text;
				McuUpdate.Properties.Settings.Default.Save();
				return;
			}
			this.txt_filename.BackColor = Color.Tomato;
		}

		private void btn_write_image_Click(object sender, EventArgs e)
		{
			if (this.cfast == null)
			{
				dravivio.CLang.MsgDlg("FormImage_0003", null, MessageBoxButtons.OK, MessageBoxIcon.Hand, this);
				return;
			}
			if (!File.Exists(this.txt_filename.Text))
			{
				dravivio.CLang.MsgDlg("FormImage_0004", null, MessageBoxButtons.OK, MessageBoxIcon.Hand, this);
				return;
			}
			this.licensePath = Path.Combine(new string[]
			{
				this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\Target\\License\\".Replace('\\', Path.DirectorySeparatorChar)
			});
			if (Directory.Exists(this.licensePath))
			{
				string text = Path.Combine(McuUpdate.Properties.Settings.Default.WNRDir, this.combo_wnr.Text);
				if (!Directory.Exists(text))
				{
					Directory.CreateDirectory(text);
				}
				string destSubDirName = "License - " + this.txt_project.Text + " - " + this.txt_sn.Text;
				int num = this.BackUpLicense(this.licensePath, text, destSubDirName);
				if (num == 0 || this.currentLicens == null)
				{
					if (dravivio.CLang.MsgDlg("FormImage_0006", new object[]
					{
						this.licensePath
					}, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, this) != DialogResult.Yes)
					{
						return;
					}
				}
				this.consoleWrite("FormImage_0007", new object[]
				{
					this.currentLicens,
					num
				});
			}
			else if (DialogResult.Yes != dravivio.CLang.MsgDlg("FormImage_0005", new object[]
			{
				this.licensePath
			}, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, this))
			{
				return;
			}
			if (dotNetDiskImager.DiskAccess.Disk.IsDriveReadOnly(string.Format("{0}:\\", this.cfast.drive)))
			{
				this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
				dravivio.CLang.ErrorDlg("FormImage_0008", this, new object[]
				{
					this.cfast.drive,
					dotNetDiskImager.DiskAccess.Disk.GetModelFromDrive(this.cfast.drive)
				});
			}
			else
			{
				dotNetDiskImager.DiskAccess.InitOperationResult initOperationResult = null;
				try
				{
					this.disk = new dotNetDiskImager.DiskAccess.DiskRaw(this.cfast.driveList);
					initOperationResult = this.disk.InitWriteImageToDevice(this.txt_filename.Text);
				}
				catch (Exception ex)
				{
					this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					dravivio.CLang.ErrorDlg("FormImage_0009", this, new object[]
					{
						ex.Message
					});
					if (this.disk != null)
					{
						this.disk.Dispose();
					}
					this.disk = null;
					return;
				}
				if (initOperationResult.Result)
				{
					this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					if (dravivio.CLang.MsgDlg("FormImage_0010", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, this, new object[]
					{
						this.cfast.drive
					}) != DialogResult.Yes)
					{
						if (this.disk != null)
						{
							this.disk.Dispose();
						}
						this.disk = null;
						return;
					}
					this.disk.OperationProgressChanged += new dotNetDiskImager.DiskAccess.Disk.OperationProgressChangedEventHandler(this.Disk_OperationProgressChanged);
					this.disk.OperationProgressReport += new dotNetDiskImager.DiskAccess.Disk.OperationProgressReportEventHandler(this.Disk_OperationProgressReport);
					this.disk.OperationFinished += new dotNetDiskImager.DiskAccess.Disk.OperationFinishedEventHandler(this.Disk_OperationFinished);
					this.consoleWrite("FormImage_0011", new object[]
					{
						this.txt_filename.Text,
						this.cfast.drive
					});
					this.elapsedStopwatch.Restart();
					this.disk.BeginWriteImageToDevice(false, false);
					this.btn_cancel.Enabled = true;
				}
				else
				{
					this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					if (dravivio.CLang.MsgDlg("FormImage_0012", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, this, new object[]
					{
						initOperationResult.AffectedDevice,
						this.BytesToXbytes(initOperationResult.AvailibleSpace),
						this.BytesToXbytes(initOperationResult.RequiredSpace)
					}) == DialogResult.Yes)
					{
						if (dravivio.CLang.MsgDlg("FormImage_0010", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, this, new object[]
						{
							this.cfast.drive
						}) != DialogResult.Yes)
						{
							if (this.disk != null)
							{
								this.disk.Dispose();
							}
							this.disk = null;
							return;
						}
						this.disk.OperationProgressChanged += new dotNetDiskImager.DiskAccess.Disk.OperationProgressChangedEventHandler(this.Disk_OperationProgressChanged);
						this.disk.OperationProgressReport += new dotNetDiskImager.DiskAccess.Disk.OperationProgressReportEventHandler(this.Disk_OperationProgressReport);
						this.disk.OperationFinished += new dotNetDiskImager.DiskAccess.Disk.OperationFinishedEventHandler(this.Disk_OperationFinished);
						this.consoleWrite("FormImage_0011", new object[]
						{
							this.txt_filename.Text,
							this.cfast.drive
						});
						this.elapsedStopwatch.Restart();
						this.disk.BeginWriteImageToDevice(false, true);
						return;
					}
					this.disk.Dispose();
					this.disk = null;
				}
			}
		}

		private string getCurrentLicensPath()
		{
			return "";
		}

		private int BackUpLicense(string sourceDirName, string destDirName, string destSubDirName)
		{
			int num = 0;
			DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);
			if (!Directory.Exists(destDirName))
			{
				Directory.CreateDirectory(destDirName);
			}
			string text = Path.Combine(destDirName, destSubDirName);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			FileInfo[] files = directoryInfo.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				string text2 = Path.Combine(text, fileInfo.Name);
				try
				{
					Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(fileInfo.FullName, text2, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
					num++;
				}
				catch (Exception ex)
				{
					this.txt_log.AppendText(ex.Message + Environment.NewLine);
					this.currentLicens = null;
					return 0;
				}
			}
			this.currentLicens = text;
			return num;
		}

		private int RestorLicense(string sourceDirName, string dst)
		{
			int num = 0;
			if (sourceDirName == null)
			{
				return 0;
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);
			FileInfo[] files = directoryInfo.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				string text = Path.Combine(dst, fileInfo.Name);
				try
				{
					Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(fileInfo.FullName, text, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
					num++;
				}
				catch (Exception ex)
				{
					this.txt_log.AppendText(ex.Message + Environment.NewLine);
					return 0;
				}
			}
			return num;
		}

		private void FormImage_Load(object sender, EventArgs e)
		{
			this.txt_filename.Text = McuUpdate.Properties.Settings.Default.imageFile;
			this.btn_refresh_drives.PerformClick();
			this.txt_wnr_folder.Text = McuUpdate.Properties.Settings.Default.WNRDir;
			this.combo_wnr.Text = McuUpdate.Properties.Settings.Default.wnr;
			this.txt_filter.Text = McuUpdate.Properties.Settings.Default.diskfilter;
			this.LoadDriveSelectItems(true);
		}

		private void btn_img_select_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.OverwritePrompt = false;
			saveFileDialog.Filter = "Images (*.img)|*.img";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txt_filename.Text = saveFileDialog.FileName;
			}
		}

		private void btn_wnr_select_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = McuUpdate.Properties.Settings.Default.WNRDir;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.txt_wnr_folder.Text = (McuUpdate.Properties.Settings.Default.WNRDir = folderBrowserDialog.SelectedPath);
				McuUpdate.Properties.Settings.Default.Save();
			}
		}

		private void txt_wnr_folder_TextChanged(object sender, EventArgs e)
		{
			if (!Directory.Exists(this.txt_wnr_folder.Text))
			{
				this.consoleWrite("msg_0000", new object[]
				{
					"License file - root directory does not exist. " + this.txt_wnr_folder.Text
				});
				return;
			}
			if (this.combo_wnr.Text != "" && !File.Exists(Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt")))
			{
				using (StreamWriter streamWriter = new StreamWriter(Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt"), true))
				{
					streamWriter.WriteLine(this.combo_wnr.Text);
				}
			}
			if (File.Exists(Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt")))
			{
				this.combo_wnr.Items.Clear();
				using (StreamReader streamReader = new StreamReader(Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt")))
				{
					while (!streamReader.EndOfStream)
					{
						this.combo_wnr.Items.Add(streamReader.ReadLine());
					}
				}
			}
		}

		private void btn_edit_wnrlist_Click(object sender, EventArgs e)
		{
			this.txt_wnr_folder_TextChanged(null, null);
			if (File.Exists(Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt")))
			{
				Process.Start(Type.GetType("Mono.Runtime") == null ? "notepad.exe" : "xdg-open", Path.Combine(this.txt_wnr_folder.Text, "wno-list.txt"));
			}
		}

		private void btn_refresh_wnrlist_Click(object sender, EventArgs e)
		{
			this.txt_wnr_folder_TextChanged(null, null);
		}

		private void combo_wnr_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void combo_wnr_TextChanged(object sender, EventArgs e)
		{
			if (this.combo_wnr.Text != "")
			{
				McuUpdate.Properties.Settings.Default.wnr = this.combo_wnr.Text;
				McuUpdate.Properties.Settings.Default.Save();
			}
		}

		private void btn_image_read_Click(object sender, EventArgs e)
		{
			try
			{
				dotNetDiskImager.DiskAccess.InitOperationResult initOperationResult = null;
				this.ValidateInputs();
				if (File.Exists(this.txt_filename.Text))
				{
					FileInfo fileInfo = new FileInfo(this.txt_filename.Text);
					if (fileInfo.Length > 0L)
					{
						this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
						if (dravivio.CLang.MsgDlg("FormImage_0015", MessageBoxButtons.YesNo, MessageBoxIcon.Question, this, new object[]
						{
							fileInfo.Name,
							(double)fileInfo.Length / 1073741824.0
						}) != DialogResult.Yes)
						{
							return;
						}
					}
				}
				try
				{
					this.disk = new dotNetDiskImager.DiskAccess.DiskRaw(this.cfast.driveList);
					initOperationResult = this.disk.InitReadImageFromDevice(this.txt_filename.Text, true);
				}
				catch (Exception ex)
				{
					this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					dravivio.CLang.ErrorDlg("dlg_0000", this, new object[]
					{
						ex.Message
					});
					if (this.disk != null)
					{
						this.disk.Dispose();
					}
					this.disk = null;
					return;
				}
				if (initOperationResult.Result)
				{
					this.DisplayInfoPart(false, true, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					this.disk.OperationProgressChanged += new dotNetDiskImager.DiskAccess.Disk.OperationProgressChangedEventHandler(this.Disk_OperationProgressChanged);
					this.disk.OperationProgressReport += new dotNetDiskImager.DiskAccess.Disk.OperationProgressReportEventHandler(this.Disk_OperationProgressReport);
					this.disk.OperationFinished += new dotNetDiskImager.DiskAccess.Disk.OperationFinishedEventHandler(this.Disk_OperationFinished);
					this.elapsedStopwatch.Restart();
					this.disk.BeginReadImageFromDevice(false);
					this.btn_cancel.Enabled = true;
				}
				else
				{
					this.DisplayInfoPart(false, false, dotNetDiskImager.DiskAccess.OperationFinishedState.Error, "");
					dravivio.CLang.ErrorDlg("FormImage_0016", this, new object[]
					{
						this.txt_filename.Text[0],
						initOperationResult.AvailibleSpace,
						initOperationResult.RequiredSpace
					});
					this.disk.Dispose();
					this.disk = null;
				}
			}
			catch (Exception ex2)
			{
				if (this.disk != null)
				{
					this.disk.Dispose();
				}
				this.disk = null;
				dravivio.CLang.ErrorDlg("dlg_0000", this, new object[]
				{
					ex2.Message
				});
			}
		}

		private void Disk_OperationProgressReport(object sender, dotNetDiskImager.DiskAccess.OperationProgressReportEventArgs e)
		{
			this.report = e;
			this.remainingTimeEstimator.Add((ulong)(e.RemainingBytes / e.AverageBps));
		}

		private void Disk_OperationProgressChanged(object sender, dotNetDiskImager.DiskAccess.OperationProgressChangedEventArgs e)
		{
			this.changes = e;
		}

		private void Disk_OperationFinished(object sender, dotNetDiskImager.DiskAccess.OperationFinishedEventArgs e)
		{
			this.finished = e;
            try
            {
                if (e.Done)
                {
                    this.elapsedStopwatch.Stop();
                    this.lastOperationInfo.OperationFinishedArgs = e;
                    this.lastOperationInfo.ElapsedTime = this.elapsedStopwatch.Elapsed;
                    this.lastOperationInfo.Devices = this.disk.DriveLetters;
                    this.lastOperationInfo.ImageFile = this.txt_filename.Text;
                    this.remainingTimeEstimator.Reset();
                    this.disk.Dispose();
                    this.disk = null;
                }
                if (e.Success && e.DiskOperation == dotNetDiskImager.DiskAccess.DiskOperation.Write)
                {
                    this.btn_refresh_drives.PerformClick();
                    if (this.cfast == null)
                    {
                        dravivio.CLang.ErrorDlg("FormImage_0017", this, new object[]
                        {
                    this.licensePath
                        });
                        return;
                    }
                    this.timer1.Stop();
                    this.brestoreLincense = true;
                    this.timer1.Start();
                }
            }
            catch
            { }
        }

		private void ValidateInputs()
		{
			if (string.IsNullOrEmpty(this.txt_filename.Text))
			{
				throw new ArgumentException("Image file was not selected.");
			}
			if (this.combo_drive.Items.Count == 0 || this.cfast == null)
			{
				throw new ArgumentException("No supported device found.");
			}
			if (this.combo_drive.SelectedIndex < 0)
			{
				throw new ArgumentException("No device selected.\nPlease select at least one device.");
			}
		}

		private void DisplayInfoPart(bool display, bool noAnimation = false, dotNetDiskImager.DiskAccess.OperationFinishedState state = dotNetDiskImager.DiskAccess.OperationFinishedState.Error, string message = "")
		{
			if (display)
			{
				switch (state)
				{
				case dotNetDiskImager.DiskAccess.OperationFinishedState.Success:
				case dotNetDiskImager.DiskAccess.OperationFinishedState.Canceled:
				case dotNetDiskImager.DiskAccess.OperationFinishedState.Error:
					break;
				default:
					return;
				}
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			object obj = null;
			this.timer1.Stop();
			if (this.brestoreLincense)
			{
				this.brestoreLincense = false;
				this.btn_restore_license_Click(obj, null);
			}
			if (this.currentLicens == null)
			{
				this.currentLicens = Path.Combine(McuUpdate.Properties.Settings.Default.WNRDir, this.combo_wnr.Text);
				if (this.currentLicens == "")
				{
					this.timer1.Start();
					return;
				}
				if (!Directory.Exists(this.currentLicens))
				{
					Directory.CreateDirectory(this.currentLicens);
				}
				this.currentLicens = Path.Combine(this.currentLicens, "License - " + this.txt_project.Text + " - " + this.txt_sn.Text);
			}
			this.lb_licensefiles.Items.Clear();
			bool flag = false;
			if (this.cfast != null)
			{
				this.licensePath = Path.Combine(new string[]
				{
					this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\Target\\License\\".Replace('\\', Path.DirectorySeparatorChar)
				});
				if (Directory.Exists(this.licensePath))
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(this.licensePath);
					FileInfo[] files = directoryInfo.GetFiles();
					for (int i = 0; i < files.Length; i++)
					{
						FileInfo fileInfo = files[i];
						this.lb_licensefiles.Items.Add(fileInfo.Name);
						if (this.txt_current_license.Text == "" && !fileInfo.Name.Contains("TrialLicense"))
						{
							this.lb_licensefiles.SelectedIndex = this.lb_licensefiles.Items.Count - 1;
							Application.DoEvents();
						}
						flag |= (fileInfo.Name == this.txt_current_license.Text);
					}
				}
			}
			if (!flag)
			{
				this.txt_current_license.Text = "";
				this.txt_license_info.Text = "";
			}
			if (this.finished != null)
			{
				this.consoleWrite(this.msg_0000, new object[] { "Done" });
				this.changes = null;
				this.report = null;
				this.finished = null;
				this.pBar.Value = 0;
				this.btn_cancel.Enabled = false;
				if (this.disk != null)
				{
					this.disk.Dispose();
				}
				this.disk = null;
				this.lbl_state2.Text = "";
				this.txt_filename_TextChanged(null, null);
			}
			string text = "";
			if (this.report != null)
			{
				if (this.remainingTimeEstimator.IsReady)
				{
					ulong num = this.remainingTimeEstimator.Average();
					this.lbl_state2.Text = dravivio.CLang.getCaptionStrings("FormImage_c001", new object[]
					{
						this.SecondsToEstimate(num)
					});
				}
				text += dravivio.CLang.getCaptionStrings("FormImage_c002", new object[]
				{
					this.BytesToXbytes(this.report.TotalBytesProcessed),
					this.BytesToXbytes(this.report.TotalBytesProcessed + this.report.RemainingBytes)
				});
				text += Environment.NewLine;
			}
			if (this.changes != null)
			{
				this.pBar.Value = this.changes.Progress;
				text += dravivio.CLang.getCaptionStrings("FormImage_c003", new object[]
				{
					this.changes.Progress,
					this.BytesToXbytes(this.changes.AverageBps)
				});
			}
			if (text != "")
			{
				this.lbl_state.Text = text;
			}
			this.timer1.Start();
		}

		private string SecondsToEstimate(ulong seconds)
		{
			if (seconds > 86400L)
			{
				return ">24h";
			}
			if (seconds >= 3570L)
			{
				TimeSpan timeSpan = TimeSpan.FromSeconds((double)((seconds / 300L + 1L) * 300L));
				return string.Format("~{0}h:{1}m", timeSpan.Hours, timeSpan.Minutes);
			}
			if (seconds >= 545L)
			{
				TimeSpan timeSpan2 = TimeSpan.FromSeconds((double)((seconds / 30L + 1L) * 30L));
				return string.Format("~{0}m:{1}s", timeSpan2.Minutes, timeSpan2.Seconds);
			}
			if (seconds >= 55L)
			{
				TimeSpan timeSpan3 = TimeSpan.FromSeconds((double)((seconds / 15L + 1L) * 15L));
				return string.Format("~{0}m:{1}s", timeSpan3.Minutes, timeSpan3.Seconds);
			}
			TimeSpan timeSpan4 = TimeSpan.FromSeconds((double)((seconds / 5L + 1L) * 5L));
			return string.Format("~{0}s", timeSpan4.Seconds);
		}

		private string BytesToXbytes(ulong bytes)
		{
			double num = bytes;
			int num2 = 0;
			while (num > 1024.0 && num2 < this.byteUnits.Length)
			{
				num2++;
				num /= 1024.0;
			}
			if (num2 < 5)
			{
				return string.Format("{0:0.00} {1}B", num, this.byteUnits[num2]);
			}
			return "n/a";
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			if (this.disk != null && dravivio.CLang.MsgDlg("FormImage_0001", null, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, null) == DialogResult.Yes)
			{
				this.disk.CancelOperation();
			}
		}

		private void btn_restore_license_Click(object sender, EventArgs e)
		{
			int num = 0;
			if (this.cfast == null)
			{
				this.consoleWrite(this.msg_0000, new object[]
				{
					"No CFast selected!"
				});
				return;
			}
			this.currentLicens = Path.Combine(McuUpdate.Properties.Settings.Default.WNRDir, this.combo_wnr.Text);
			if (!Directory.Exists(this.currentLicens))
			{
				Directory.CreateDirectory(this.currentLicens);
			}
			this.currentLicens = Path.Combine(this.currentLicens, "License - " + this.txt_project.Text + " - " + this.txt_sn.Text);
			if ((num = this.RestorLicense(this.currentLicens, this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\Target\\License\\".Replace('\\', Path.DirectorySeparatorChar))) > 0)
			{
				this.consoleWrite(this.msg_0000, new object[]
				{
					num.ToString() + " license file(s) restored"
				});
				return;
			}
			dravivio.CLang.MsgDlg("FormImage_0002", null, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
		}

		private void txt_filter_DoubleClick(object sender, EventArgs e)
		{
			Console.WriteLine(dravivio.CLang.listComponents(this, this.Name));
		}

		private void FormImage_Shown(object sender, EventArgs e)
		{
		}

		private void FormImage_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = this.bKeepOpen;
			if (this.bKeepOpen)
			{
				this.Hide();
			}
		}

		public void shutdown()
		{
			this.bKeepOpen = false;
			this.Close();
		}

		private void txt_filter_TextChanged(object sender, EventArgs e)
		{
			McuUpdate.Properties.Settings.Default.diskfilter = this.txt_filter.Text;
			McuUpdate.Properties.Settings.Default.Save();
		}

		private void btn_backup_license_Click(object sender, EventArgs e)
		{
			if (this.cfast == null)
			{
				dravivio.CLang.MsgDlg("FormImage_0003", null, MessageBoxButtons.OK, MessageBoxIcon.Hand, this);
				return;
			}
			this.licensePath = Path.Combine(new string[]
			{
				this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\Target\\License\\".Replace('\\', Path.DirectorySeparatorChar)
			});
			if (!Directory.Exists(this.licensePath))
			{
				dravivio.CLang.MsgDlg("FormImage_0005", new object[]
				{
					this.licensePath
				}, MessageBoxButtons.OK, MessageBoxIcon.Hand, this);
				return;
			}
			string text = Path.Combine(McuUpdate.Properties.Settings.Default.WNRDir, this.combo_wnr.Text);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			string destSubDirName = "License - " + this.txt_project.Text + " - " + this.txt_sn.Text;
			int num = this.BackUpLicense(this.licensePath, text, destSubDirName);
			this.consoleWrite("FormImage_0007", new object[]
			{
				this.currentLicens,
				num
			});
		}

		public bool loadZip(string filename)
		{
			this.updatePath = Path.Combine(Path.GetDirectoryName(S_params_MCU.defaultConfig), "MCU_Update");
			if (Directory.Exists(this.updatePath))
			{
				Directory.Delete(this.updatePath, true);
			}
			try
			{
				using (Ionic.Zip.ZipFile zipFile = Ionic.Zip.ZipFile.Read(filename))
				{
					zipFile.ExtractAll(this.updatePath);
				}
			}
			catch (Exception ex)
			{
				this.consoleWrite(this.msg_0000, new object[]
				{
					ex.Message
				});
				return false;
			}
			return true;
		}

		private void btn_sw_update_Click(object sender, EventArgs e)
		{
			if (this.cfast == null)
			{
				dravivio.CLang.MsgDlg("FormImage_0003", null, MessageBoxButtons.OK, MessageBoxIcon.Hand, this);
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "*.mcu|*.mcu|*.zip|*.zip";
			string swUpdate = McuUpdate.Properties.Settings.Default.swUpdate;
			openFileDialog.InitialDirectory = Path.GetFullPath(swUpdate);
			this.updatePath = Path.Combine(Path.GetDirectoryName(S_params_MCU.defaultConfig), "MCU_Update");
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				bool flag = false;
				if (File.Exists(openFileDialog.FileName))
				{
					McuUpdate.Properties.Settings.Default.swUpdate = openFileDialog.FileName;
					McuUpdate.Properties.Settings.Default.Save();
					if (this.loadZip(openFileDialog.FileName))
					{
						string text = Path.Combine(this.updatePath, "Boot", "version.xml");
						if (File.Exists(text))
						{
							this.consoleWrite(this.msg_0000, new object[]
							{
								"Software was successfully updated to: " + MCUVersionInfo.loadParams(text).ToString()
							});
							dravivio.CLang.MsgDlg(this.msg_0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, new object[]
							{
								"Software was successfully updated to: " + MCUVersionInfo.loadParams(text).ToString()
							});
							flag = true;
						}
					}
				}
				if (!flag)
				{
					this.consoleWrite(this.msg_0000, new object[]
					{
						"Couldn't update BV: " + MCUVersionInfo.loadParams(openFileDialog.FileName).ToString()
					});
					dravivio.CLang.MsgDlg(this.msg_0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, new object[]
					{
						"Couldn't update BV: " + MCUVersionInfo.loadParams(openFileDialog.FileName).ToString()
					});
				}
				else
				{
					ServiceManagement.SmbFileContainer.DirectoryCopy(this.updatePath, this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\".Replace('\\', Path.DirectorySeparatorChar), "", true, true);
				}
			}
		}

		private void combo_drive_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void btn_license_list_Click(object sender, EventArgs e)
		{
			LizenzTest.FormLicenseRequest formLicenseRequest = new LizenzTest.FormLicenseRequest(this.currentLicenseFile);
			formLicenseRequest.ShowDialog(this);
		}

		private void lb_licensefiles_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cfast == null || this.lb_licensefiles.SelectedItems.Count == 0)
			{
				this.currentLicenseFile = null;
				return;
			}
			this.licensePath = Path.Combine(new string[]
			{
				this.cfast.drive.ToString() + ":\\TwinCAT\\3.1\\Target\\License\\".Replace('\\', Path.DirectorySeparatorChar)
			});
			if (Directory.Exists(this.licensePath))
			{
				this.currentLicenseFile = Path.Combine(this.licensePath, this.txt_current_license.Text = this.lb_licensefiles.Items[this.lb_licensefiles.SelectedIndex].ToString());
				this.txt_license_info.Text = new LizenzTest.FormLicenseRequest(this.currentLicenseFile).listAllLicenses();
			}
		}

		[DebuggerStepThrough]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImage));
            this.txt_filename = new System.Windows.Forms.TextBox();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.lbl_image_file = new System.Windows.Forms.Label();
            this.txt_wnr_folder = new System.Windows.Forms.TextBox();
            this.lbl_root_dir = new System.Windows.Forms.Label();
            this.combo_wnr = new System.Windows.Forms.ComboBox();
            this.lbl_wnr = new System.Windows.Forms.Label();
            this.lbl_sn = new System.Windows.Forms.Label();
            this.txt_sn = new System.Windows.Forms.TextBox();
            this.txt_project = new System.Windows.Forms.TextBox();
            this.lbl_project = new System.Windows.Forms.Label();
            this.grp_drive = new System.Windows.Forms.GroupBox();
            this.lbl_drive = new System.Windows.Forms.Label();
            this.lbl_filter = new System.Windows.Forms.Label();
            this.btn_img_select = new System.Windows.Forms.Button();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.combo_drive = new System.Windows.Forms.ComboBox();
            this.btn_refresh_drives = new System.Windows.Forms.Button();
            this.lbl_state2 = new System.Windows.Forms.Label();
            this.lbl_state = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_image_read = new System.Windows.Forms.Button();
            this.btn_image_write = new System.Windows.Forms.Button();
            this.txt_filter = new System.Windows.Forms.TextBox();
            this.grp_license = new System.Windows.Forms.GroupBox();
            this.txt_current_license = new System.Windows.Forms.TextBox();
            this.txt_license_info = new System.Windows.Forms.TextBox();
            this.lb_licensefiles = new System.Windows.Forms.ListBox();
            this.btn_license_list = new System.Windows.Forms.Button();
            this.btn_sw_update = new System.Windows.Forms.Button();
            this.btn_backup_license = new System.Windows.Forms.Button();
            this.btn_restore_license = new System.Windows.Forms.Button();
            this.btn_wnr_select = new System.Windows.Forms.Button();
            this.btn_edit_wnrlist = new System.Windows.Forms.Button();
            this.btn_refresh_wnrlist = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grp_drive.SuspendLayout();
            this.grp_license.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_filename
            // 
            this.txt_filename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_filename.Location = new System.Drawing.Point(9, 34);
            this.txt_filename.Name = "txt_filename";
            this.txt_filename.Size = new System.Drawing.Size(360, 20);
            this.txt_filename.TabIndex = 1;
            this.txt_filename.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_filename.TextChanged += new System.EventHandler(this.txt_filename_TextChanged);
            // 
            // txt_log
            // 
            this.txt_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_log.Location = new System.Drawing.Point(9, 116);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_log.Size = new System.Drawing.Size(458, 87);
            this.txt_log.TabIndex = 1;
            // 
            // lbl_image_file
            // 
            this.lbl_image_file.AutoSize = true;
            this.lbl_image_file.Location = new System.Drawing.Point(6, 18);
            this.lbl_image_file.Name = "lbl_image_file";
            this.lbl_image_file.Size = new System.Drawing.Size(52, 13);
            this.lbl_image_file.TabIndex = 3;
            this.lbl_image_file.Text = "Image file";
            // 
            // txt_wnr_folder
            // 
            this.txt_wnr_folder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_wnr_folder.Location = new System.Drawing.Point(9, 32);
            this.txt_wnr_folder.Name = "txt_wnr_folder";
            this.txt_wnr_folder.ReadOnly = true;
            this.txt_wnr_folder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_wnr_folder.Size = new System.Drawing.Size(360, 20);
            this.txt_wnr_folder.TabIndex = 1;
            this.txt_wnr_folder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_wnr_folder.TextChanged += new System.EventHandler(this.txt_wnr_folder_TextChanged);
            // 
            // lbl_root_dir
            // 
            this.lbl_root_dir.AutoSize = true;
            this.lbl_root_dir.Location = new System.Drawing.Point(6, 16);
            this.lbl_root_dir.Name = "lbl_root_dir";
            this.lbl_root_dir.Size = new System.Drawing.Size(73, 13);
            this.lbl_root_dir.TabIndex = 3;
            this.lbl_root_dir.Text = "Root directory";
            // 
            // combo_wnr
            // 
            this.combo_wnr.FormattingEnabled = true;
            this.combo_wnr.Location = new System.Drawing.Point(9, 70);
            this.combo_wnr.Name = "combo_wnr";
            this.combo_wnr.Size = new System.Drawing.Size(121, 21);
            this.combo_wnr.TabIndex = 4;
            this.combo_wnr.SelectedIndexChanged += new System.EventHandler(this.combo_wnr_SelectedIndexChanged);
            this.combo_wnr.TextChanged += new System.EventHandler(this.combo_wnr_TextChanged);
            // 
            // lbl_wnr
            // 
            this.lbl_wnr.AutoSize = true;
            this.lbl_wnr.Location = new System.Drawing.Point(6, 55);
            this.lbl_wnr.Name = "lbl_wnr";
            this.lbl_wnr.Size = new System.Drawing.Size(76, 13);
            this.lbl_wnr.TabIndex = 3;
            this.lbl_wnr.Text = "Works number";
            // 
            // lbl_sn
            // 
            this.lbl_sn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Location = new System.Drawing.Point(372, 55);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new System.Drawing.Size(33, 13);
            this.lbl_sn.TabIndex = 3;
            this.lbl_sn.Text = "Serial";
            // 
            // txt_sn
            // 
            this.txt_sn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_sn.Location = new System.Drawing.Point(375, 71);
            this.txt_sn.Name = "txt_sn";
            this.txt_sn.Size = new System.Drawing.Size(92, 20);
            this.txt_sn.TabIndex = 1;
            this.txt_sn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_project
            // 
            this.txt_project.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_project.Location = new System.Drawing.Point(272, 71);
            this.txt_project.Name = "txt_project";
            this.txt_project.Size = new System.Drawing.Size(97, 20);
            this.txt_project.TabIndex = 1;
            this.txt_project.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_project
            // 
            this.lbl_project.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_project.AutoSize = true;
            this.lbl_project.Location = new System.Drawing.Point(269, 55);
            this.lbl_project.Name = "lbl_project";
            this.lbl_project.Size = new System.Drawing.Size(78, 13);
            this.lbl_project.TabIndex = 3;
            this.lbl_project.Text = "Project number";
            // 
            // grp_drive
            // 
            this.grp_drive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_drive.Controls.Add(this.lbl_image_file);
            this.grp_drive.Controls.Add(this.lbl_drive);
            this.grp_drive.Controls.Add(this.lbl_filter);
            this.grp_drive.Controls.Add(this.btn_img_select);
            this.grp_drive.Controls.Add(this.pBar);
            this.grp_drive.Controls.Add(this.combo_drive);
            this.grp_drive.Controls.Add(this.txt_log);
            this.grp_drive.Controls.Add(this.btn_refresh_drives);
            this.grp_drive.Controls.Add(this.lbl_state2);
            this.grp_drive.Controls.Add(this.lbl_state);
            this.grp_drive.Controls.Add(this.btn_cancel);
            this.grp_drive.Controls.Add(this.btn_image_read);
            this.grp_drive.Controls.Add(this.btn_image_write);
            this.grp_drive.Controls.Add(this.txt_filter);
            this.grp_drive.Controls.Add(this.txt_filename);
            this.grp_drive.Location = new System.Drawing.Point(12, 251);
            this.grp_drive.Name = "grp_drive";
            this.grp_drive.Size = new System.Drawing.Size(478, 318);
            this.grp_drive.TabIndex = 5;
            this.grp_drive.TabStop = false;
            this.grp_drive.Text = "Backup / Restore images";
            // 
            // lbl_drive
            // 
            this.lbl_drive.AutoSize = true;
            this.lbl_drive.Location = new System.Drawing.Point(9, 67);
            this.lbl_drive.Name = "lbl_drive";
            this.lbl_drive.Size = new System.Drawing.Size(32, 13);
            this.lbl_drive.TabIndex = 6;
            this.lbl_drive.Text = "Drive";
            // 
            // lbl_filter
            // 
            this.lbl_filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_filter.AutoSize = true;
            this.lbl_filter.Location = new System.Drawing.Point(340, 63);
            this.lbl_filter.Name = "lbl_filter";
            this.lbl_filter.Size = new System.Drawing.Size(29, 13);
            this.lbl_filter.TabIndex = 6;
            this.lbl_filter.Text = "Filter";
            // 
            // btn_img_select
            // 
            this.btn_img_select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_img_select.Image = global::McuUpdate.Properties.Resources.folder_open_icon_16_le;
            this.btn_img_select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_img_select.Location = new System.Drawing.Point(375, 30);
            this.btn_img_select.Name = "btn_img_select";
            this.btn_img_select.Size = new System.Drawing.Size(97, 24);
            this.btn_img_select.TabIndex = 0;
            this.btn_img_select.Text = "Auswählen";
            this.btn_img_select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_img_select.UseVisualStyleBackColor = true;
            this.btn_img_select.Click += new System.EventHandler(this.btn_img_select_Click);
            // 
            // pBar
            // 
            this.pBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar.Location = new System.Drawing.Point(9, 209);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(458, 19);
            this.pBar.Step = 1;
            this.pBar.TabIndex = 5;
            // 
            // combo_drive
            // 
            this.combo_drive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_drive.FormattingEnabled = true;
            this.combo_drive.Location = new System.Drawing.Point(9, 89);
            this.combo_drive.Name = "combo_drive";
            this.combo_drive.Size = new System.Drawing.Size(360, 21);
            this.combo_drive.TabIndex = 4;
            this.combo_drive.SelectedIndexChanged += new System.EventHandler(this.combo_drive_SelectedIndexChanged);
            // 
            // btn_refresh_drives
            // 
            this.btn_refresh_drives.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh_drives.Image = global::McuUpdate.Properties.Resources.refresh_icon_14;
            this.btn_refresh_drives.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_refresh_drives.Location = new System.Drawing.Point(375, 86);
            this.btn_refresh_drives.Name = "btn_refresh_drives";
            this.btn_refresh_drives.Size = new System.Drawing.Size(97, 24);
            this.btn_refresh_drives.TabIndex = 0;
            this.btn_refresh_drives.Text = "Refresh";
            this.btn_refresh_drives.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_refresh_drives.UseVisualStyleBackColor = true;
            this.btn_refresh_drives.Click += new System.EventHandler(this.btn_refresh_drive_Click);
            // 
            // lbl_state2
            // 
            this.lbl_state2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_state2.Location = new System.Drawing.Point(236, 231);
            this.lbl_state2.Name = "lbl_state2";
            this.lbl_state2.Size = new System.Drawing.Size(231, 27);
            this.lbl_state2.TabIndex = 3;
            // 
            // lbl_state
            // 
            this.lbl_state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_state.Location = new System.Drawing.Point(9, 231);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(221, 26);
            this.lbl_state.TabIndex = 3;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.Enabled = false;
            this.btn_cancel.Image = global::McuUpdate.Properties.Resources.cancel_icon_16;
            this.btn_cancel.Location = new System.Drawing.Point(349, 288);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(130, 24);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "Abbrechen";
            this.btn_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_image_read
            // 
            this.btn_image_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_image_read.Image = global::McuUpdate.Properties.Resources.Data_Backup_icon_16;
            this.btn_image_read.Location = new System.Drawing.Point(226, 288);
            this.btn_image_read.Name = "btn_image_read";
            this.btn_image_read.Size = new System.Drawing.Size(121, 24);
            this.btn_image_read.TabIndex = 2;
            this.btn_image_read.Text = "Image lesen";
            this.btn_image_read.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_image_read.UseVisualStyleBackColor = true;
            this.btn_image_read.Click += new System.EventHandler(this.btn_image_read_Click);
            // 
            // btn_image_write
            // 
            this.btn_image_write.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_image_write.Image = global::McuUpdate.Properties.Resources.Data_Restore_icon_16;
            this.btn_image_write.Location = new System.Drawing.Point(9, 288);
            this.btn_image_write.Name = "btn_image_write";
            this.btn_image_write.Size = new System.Drawing.Size(211, 24);
            this.btn_image_write.TabIndex = 2;
            this.btn_image_write.Text = "Image schreiben";
            this.btn_image_write.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_image_write.UseVisualStyleBackColor = true;
            this.btn_image_write.Click += new System.EventHandler(this.btn_write_image_Click);
            // 
            // txt_filter
            // 
            this.txt_filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_filter.Location = new System.Drawing.Point(375, 60);
            this.txt_filter.Name = "txt_filter";
            this.txt_filter.Size = new System.Drawing.Size(97, 20);
            this.txt_filter.TabIndex = 1;
            this.txt_filter.Text = "ASM";
            this.txt_filter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_filter.TextChanged += new System.EventHandler(this.txt_filter_TextChanged);
            this.txt_filter.DoubleClick += new System.EventHandler(this.txt_filter_DoubleClick);
            // 
            // grp_license
            // 
            this.grp_license.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_license.Controls.Add(this.txt_current_license);
            this.grp_license.Controls.Add(this.txt_license_info);
            this.grp_license.Controls.Add(this.lb_licensefiles);
            this.grp_license.Controls.Add(this.btn_license_list);
            this.grp_license.Controls.Add(this.btn_sw_update);
            this.grp_license.Controls.Add(this.combo_wnr);
            this.grp_license.Controls.Add(this.btn_backup_license);
            this.grp_license.Controls.Add(this.btn_restore_license);
            this.grp_license.Controls.Add(this.btn_wnr_select);
            this.grp_license.Controls.Add(this.lbl_wnr);
            this.grp_license.Controls.Add(this.btn_edit_wnrlist);
            this.grp_license.Controls.Add(this.lbl_project);
            this.grp_license.Controls.Add(this.btn_refresh_wnrlist);
            this.grp_license.Controls.Add(this.lbl_sn);
            this.grp_license.Controls.Add(this.lbl_root_dir);
            this.grp_license.Controls.Add(this.txt_wnr_folder);
            this.grp_license.Controls.Add(this.txt_sn);
            this.grp_license.Controls.Add(this.txt_project);
            this.grp_license.Location = new System.Drawing.Point(12, 12);
            this.grp_license.Name = "grp_license";
            this.grp_license.Size = new System.Drawing.Size(478, 233);
            this.grp_license.TabIndex = 6;
            this.grp_license.TabStop = false;
            this.grp_license.Text = "License";
            // 
            // txt_current_license
            // 
            this.txt_current_license.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_current_license.Location = new System.Drawing.Point(166, 97);
            this.txt_current_license.Name = "txt_current_license";
            this.txt_current_license.ReadOnly = true;
            this.txt_current_license.Size = new System.Drawing.Size(150, 20);
            this.txt_current_license.TabIndex = 9;
            this.txt_current_license.WordWrap = false;
            // 
            // txt_license_info
            // 
            this.txt_license_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_license_info.Location = new System.Drawing.Point(166, 123);
            this.txt_license_info.Multiline = true;
            this.txt_license_info.Name = "txt_license_info";
            this.txt_license_info.ReadOnly = true;
            this.txt_license_info.Size = new System.Drawing.Size(150, 104);
            this.txt_license_info.TabIndex = 9;
            this.txt_license_info.WordWrap = false;
            // 
            // lb_licensefiles
            // 
            this.lb_licensefiles.FormattingEnabled = true;
            this.lb_licensefiles.Location = new System.Drawing.Point(9, 97);
            this.lb_licensefiles.Name = "lb_licensefiles";
            this.lb_licensefiles.Size = new System.Drawing.Size(151, 95);
            this.lb_licensefiles.TabIndex = 8;
            this.lb_licensefiles.SelectedValueChanged += new System.EventHandler(this.lb_licensefiles_SelectedValueChanged);
            // 
            // btn_license_list
            // 
            this.btn_license_list.Image = global::McuUpdate.Properties.Resources.eye_icon_16;
            this.btn_license_list.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_license_list.Location = new System.Drawing.Point(9, 204);
            this.btn_license_list.Name = "btn_license_list";
            this.btn_license_list.Size = new System.Drawing.Size(151, 23);
            this.btn_license_list.TabIndex = 7;
            this.btn_license_list.Text = "Detail/Request";
            this.btn_license_list.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_license_list.UseVisualStyleBackColor = true;
            this.btn_license_list.Click += new System.EventHandler(this.btn_license_list_Click);
            // 
            // btn_sw_update
            // 
            this.btn_sw_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_sw_update.Image = global::McuUpdate.Properties.Resources.update_16;
            this.btn_sw_update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_sw_update.Location = new System.Drawing.Point(322, 204);
            this.btn_sw_update.Name = "btn_sw_update";
            this.btn_sw_update.Size = new System.Drawing.Size(150, 23);
            this.btn_sw_update.TabIndex = 7;
            this.btn_sw_update.Text = "BV Update";
            this.btn_sw_update.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_sw_update.UseVisualStyleBackColor = true;
            this.btn_sw_update.Click += new System.EventHandler(this.btn_sw_update_Click);
            // 
            // btn_backup_license
            // 
            this.btn_backup_license.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_backup_license.Image = global::McuUpdate.Properties.Resources.Data_Backup_icon_16;
            this.btn_backup_license.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_backup_license.Location = new System.Drawing.Point(322, 123);
            this.btn_backup_license.Name = "btn_backup_license";
            this.btn_backup_license.Size = new System.Drawing.Size(150, 24);
            this.btn_backup_license.TabIndex = 0;
            this.btn_backup_license.Text = "Backup license";
            this.btn_backup_license.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_backup_license.UseVisualStyleBackColor = true;
            this.btn_backup_license.Click += new System.EventHandler(this.btn_backup_license_Click);
            // 
            // btn_restore_license
            // 
            this.btn_restore_license.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_restore_license.Image = global::McuUpdate.Properties.Resources.Data_Restore_icon_16;
            this.btn_restore_license.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_restore_license.Location = new System.Drawing.Point(322, 153);
            this.btn_restore_license.Name = "btn_restore_license";
            this.btn_restore_license.Size = new System.Drawing.Size(150, 24);
            this.btn_restore_license.TabIndex = 0;
            this.btn_restore_license.Text = "Restore license";
            this.btn_restore_license.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_restore_license.UseVisualStyleBackColor = true;
            this.btn_restore_license.Click += new System.EventHandler(this.btn_restore_license_Click);
            // 
            // btn_wnr_select
            // 
            this.btn_wnr_select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_wnr_select.Image = global::McuUpdate.Properties.Resources.folder_open_icon_16_le;
            this.btn_wnr_select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_wnr_select.Location = new System.Drawing.Point(375, 28);
            this.btn_wnr_select.Name = "btn_wnr_select";
            this.btn_wnr_select.Size = new System.Drawing.Size(97, 24);
            this.btn_wnr_select.TabIndex = 0;
            this.btn_wnr_select.Text = "Auswählen";
            this.btn_wnr_select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_wnr_select.UseVisualStyleBackColor = true;
            this.btn_wnr_select.Click += new System.EventHandler(this.btn_wnr_select_Click);
            // 
            // btn_edit_wnrlist
            // 
            this.btn_edit_wnrlist.Image = global::McuUpdate.Properties.Resources.pencil_icon_16;
            this.btn_edit_wnrlist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_edit_wnrlist.Location = new System.Drawing.Point(166, 68);
            this.btn_edit_wnrlist.Name = "btn_edit_wnrlist";
            this.btn_edit_wnrlist.Size = new System.Drawing.Size(24, 24);
            this.btn_edit_wnrlist.TabIndex = 0;
            this.btn_edit_wnrlist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_edit_wnrlist.UseVisualStyleBackColor = true;
            this.btn_edit_wnrlist.Click += new System.EventHandler(this.btn_edit_wnrlist_Click);
            // 
            // btn_refresh_wnrlist
            // 
            this.btn_refresh_wnrlist.Image = global::McuUpdate.Properties.Resources.refresh_icon_14;
            this.btn_refresh_wnrlist.Location = new System.Drawing.Point(136, 68);
            this.btn_refresh_wnrlist.Name = "btn_refresh_wnrlist";
            this.btn_refresh_wnrlist.Size = new System.Drawing.Size(24, 24);
            this.btn_refresh_wnrlist.TabIndex = 0;
            this.btn_refresh_wnrlist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_refresh_wnrlist.UseVisualStyleBackColor = true;
            this.btn_refresh_wnrlist.Click += new System.EventHandler(this.btn_refresh_wnrlist_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 581);
            this.Controls.Add(this.grp_license);
            this.Controls.Add(this.grp_drive);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CFast Karte - Image Aktualisiereung";
            this.grp_drive.ResumeLayout(false);
            this.grp_drive.PerformLayout();
            this.grp_license.ResumeLayout(false);
            this.grp_license.PerformLayout();
            this.ResumeLayout(false);

		}

		private sealed class C_device
		{
			public int deviceID;

			public string model;

			public double DeviceLength;

			public char drive;

			public char[] driveList;

			public C_device(char drive)
			{
				this.deviceID = -1;
				this.model = "";
				this.driveList = new char[]
				{
					'a'
				};
				this.driveList[0] = (this.drive = drive);
				this.deviceID = dotNetDiskImager.DiskAccess.NativeDiskWrapper.CheckDriveType(string.Format("\\\\.\\{0}:\\", drive));
				this.DeviceLength = dotNetDiskImager.DiskAccess.Disk.GetDeviceLength(this.deviceID) / 1073741824.0;
				this.model = dotNetDiskImager.DiskAccess.Disk.GetModelFromDrive(drive);
			}
		}
	}
}
