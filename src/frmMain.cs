/*
 * Builds the main window of a serial utility whose menus, image buttons and wizards offer backup,
 * restore, adding and removing channel registrations, and diagnostics for wireless muxes addressed
 * on a bus. The constructor calls InitializeComponent to create every control, then points the
 * shared config object at an ini file beside the executable and opens an audit log in the working
 * directory. InitializeComponent lays out an image-button main panel and several hidden wizard tab
 * controls and panels, and hooks menus, buttons and list views to handlers of this class. It also
 * places the AxMSComm control that carries the serial link. The m_ fields hold port settings,
 * wizard step counters and a DeviceInfo record for use across the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace AldaRia
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>Bus addresses polled, 1 to NUM_ADDRESSES (22 is never polled).</summary>
		private const int NUM_ADDRESSES = 31;
		/// <summary>Channel records held by each mux.</summary>
		private const int NUM_DEVICES = 512;
		/// <summary>
		/// InitializeComponent also uses this as the TabIndex of btnClearStopSearch, so changing
		/// the retry count moves that button in the tab order.
		/// </summary>
		private const int DEVICE_RETRY_COUNT = 6;
		/// <summary>Shortest model/serial reply that is read.</summary>
		private const int GMSN_LENGTH = 39;

		/// <summary>One channel record, less the channel number that leads it.</summary>
		private struct DeviceInfo
		{
			public byte bytChannelStatus;
			public byte bytDeviceID;
			/// <summary>
			/// The transmitter ID is held as three separate bytes, named high, middle and low.
			/// </summary>
			public byte bytTransIDHigh;
			public byte bytTransIDMid;
			public byte bytTransIDLo;
			public byte bytProdTypeID;
			/// <summary>
			/// Status1 and Status0 form a high/low pair; the two OldDevStatus bytes below follow
			/// the same order.
			/// </summary>
			public byte bytStatus1;
			public byte bytStatus0;
			public byte bytOldDevStatus1;
			public byte bytOldDevStatus0;
			/// <summary>
			/// CiftHi/CiftLo and LowBattHi/LowBattLo are further high/low byte pairs.
			/// </summary>
			public byte bytCiftHi;
			public byte bytCiftLo;
			public byte bytLowBattHi;
			public byte bytLowBattLo;
		}

		private string m_strDeviceInput = "";
		private string m_strSend = "";
		/// <summary>
		/// Declared as short despite the byte prefix, so a running sum can go above 255 without
		/// wrapping.
		/// </summary>
		private short m_bytCkSum;
		/// <summary>
		/// A single record, refilled for whichever channel is being handled, not one entry per
		/// channel.
		/// </summary>
		private DeviceInfo m_stcDeviceInfo;
		/// <summary>
		/// Internal rather than private, so other classes in the assembly can reach the settings
		/// object; its ini path is set in the constructor.
		/// </summary>
		internal RegistryAccess.ConfigIni m_ConfigIni;
		private AuditFile m_cAuditFile;
		/// <summary>
		/// Port settings are kept as text, in the form they are stored in and shown from the ini
		/// file.
		/// </summary>
		private string m_strPort = "";
		private string m_strBaud = "";
		private string m_strParity = "";
		private string m_strDataBits = "";
		private string m_strStopBits = "";
		/// <summary>
		/// The wait time is kept both as text and as the parsed integer below; the two must be
		/// updated together.
		/// </summary>
		private string m_strWaitTime = "";
		private int m_iWaitTime;
		private int m_iTransIDLen;
		private string m_strDirectory = "";
		private string m_strBackupFileName = "";
		/// <summary>
		/// A bare file name with no folder, so it resolves against whatever directory is current
		/// when it is opened.
		/// </summary>
		private string m_strPrintFile = "RX900UT Print.txt";
		private string m_strRestoreFileName = "";
		private string m_strPartNum = "";
		private int m_iAddress;
		private int m_iFunction;
		/// <summary>
		/// Each wizard keeps its own step counter, so moving through one wizard does not reset
		/// another.
		/// </summary>
		private int m_iBackupWizardState;
		private int m_iWriteWizardState;
		private int m_iClearWizardState;
		private int m_iAddWizardState;
		/// <summary>
		/// Created in the constructor but never added to a Controls collection, so it is not
		/// displayed.
		/// </summary>
		private PictureBox m_picTemp;

		/// <summary>
		/// Container passed to toolTip1 and imageList1 so Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnChkConn;
		private System.Windows.Forms.Button btnCheckSingle;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// Range runs from 1 to NUM_ADDRESSES and starts at 1; Maximum is set before Value so that
		/// 1 is accepted.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudAddress;
		private System.Windows.Forms.Label lblChannel;
		/// <summary>
		/// Accepts 0 to 4095 and is hidden, along with the wait-time box and its labels.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudChannel;
		private System.Windows.Forms.Button btnClearWindow;
		/// <summary>
		/// Defaults to "50", limited to four characters, and is not shown.
		/// </summary>
		private System.Windows.Forms.TextBox txtWaitTime;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuSetup;
		private System.Windows.Forms.MenuItem menuItem3;
		/// <summary>
		/// Each COM menu item has its own Click handler rather than sharing one.
		/// </summary>
		private System.Windows.Forms.MenuItem menuCom1;
		private System.Windows.Forms.MenuItem menuCom2;
		private System.Windows.Forms.MenuItem menuCom3;
		private System.Windows.Forms.MenuItem menuCom4;
		private System.Windows.Forms.MenuItem menuCom5;
		private System.Windows.Forms.MenuItem menuCom6;
		private System.Windows.Forms.MenuItem menuCom7;
		private System.Windows.Forms.MenuItem menuCom8;
		private System.Windows.Forms.MenuItem menuComSettings;
		private System.Windows.Forms.MenuItem mnuActions;
		private System.Windows.Forms.MenuItem mnuBackup;
		private System.Windows.Forms.MenuItem mnuRestore;
		private System.Windows.Forms.MenuItem mnuAdd;
		private System.Windows.Forms.MenuItem mnuRemove;
		private System.Windows.Forms.MenuItem mnuDiagnostics;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuReadAll;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuSupportContactInfo;
		private System.Windows.Forms.MenuItem mnuHelpOnTheWeb;
		private System.Windows.Forms.MenuItem mnuAbout;
		/// <summary>
		/// The filter limits the restore file picker to the *.dorlera extension.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Restore wizard with four tabs; it starts hidden and sits at x 760, right of the 680-wide
		/// main panel.
		/// </summary>
		private System.Windows.Forms.TabControl tbcWriteWizard;
		private System.Windows.Forms.TabPage tabSelectMux;
		private System.Windows.Forms.Panel pnlRestoreProgress1;
		private System.Windows.Forms.Label lblRestoreProgress1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar pgbRestore1;
		private System.Windows.Forms.ListView lsvRestoreMuxes;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.Button btnStop1;
		private System.Windows.Forms.Button btnBack1;
		private System.Windows.Forms.Label lblRestoreMessage1;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblRestoreStep1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TabPage tabSelectFile;
		private System.Windows.Forms.Label lblRestoreDevice1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblRestoreFile1;
		private System.Windows.Forms.Label lblRestoreStep2;
		private System.Windows.Forms.Label lblRestoreMessage2;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.Button btnNext2;
		private System.Windows.Forms.Button btnCancel2;
		private System.Windows.Forms.Button btnBack2;
		private System.Windows.Forms.TabPage tabBackup;
		private System.Windows.Forms.Label lblRestoreStep3;
		private System.Windows.Forms.TabPage tabFinish;
		private System.Windows.Forms.Button btnNext4;
		private System.Windows.Forms.Button btnStop4;
		private System.Windows.Forms.Label lblRestoreProgress3;
		private System.Windows.Forms.Label lblRestoreProgress;
		private System.Windows.Forms.ProgressBar pgbRestore3;
		private System.Windows.Forms.Label lblRestoreStep4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblDevice;
		private System.Windows.Forms.Label lblRestoreFile2;
		private System.Windows.Forms.Label lblRestoreMessage4;
		private System.Windows.Forms.Button btnBack4;
		private System.Windows.Forms.Button btnCancel4;
		private System.Windows.Forms.Button btnBeginWriteAll;
		private System.Windows.Forms.TabControl tbcClearWizard;
		private System.Windows.Forms.TabPage tabClearSelectMux;
		private System.Windows.Forms.Button btnClearNext1;
		private System.Windows.Forms.ListView lsvClearMuxes;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.Panel pnlClearProgress1;
		private System.Windows.Forms.Label lblClearProgress1;
		private System.Windows.Forms.ProgressBar pgbClear1;
		private System.Windows.Forms.Label lblClearProgressComplete1;
		private System.Windows.Forms.Button btnClearBack1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblClearMessage1;
		private System.Windows.Forms.Button btnClearStopSearch;
		private System.Windows.Forms.Button btnCancelClear1;
		private System.Windows.Forms.TabPage tabClearBackup;
		private System.Windows.Forms.Label lblClearStep1;
		private System.Windows.Forms.TabPage tabClearDevices;
		private System.Windows.Forms.Button btnClearSearch2;
		private System.Windows.Forms.Button btnClearNext2;
		private System.Windows.Forms.Label lblSelectedMux2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnClearStop2;
		private System.Windows.Forms.Button btnCancelClear2;
		private System.Windows.Forms.Button btnClearBack2;
		private System.Windows.Forms.Button btnClearTransmitter1;
		private System.Windows.Forms.Button btnClearChannel1;
		private System.Windows.Forms.Label lblClearMessage2;
		private System.Windows.Forms.Panel pnlClearProgress2;
		private System.Windows.Forms.Label lblClearProgress2;
		private System.Windows.Forms.ProgressBar pgbClear2;
		private System.Windows.Forms.Label lblClearProgressComplete2;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Unlike the mux lists, this one allows multiple selection and handles column clicks as
		/// well as item checks.
		/// </summary>
		private System.Windows.Forms.ListView lsvTransmitters;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		/// <summary>
		/// Holds a single tab with no controls; the backup steps live on pnlBackup1 and pnlBackup2
		/// instead.
		/// </summary>
		private System.Windows.Forms.TabControl tbcBackupWizard;
		private System.Windows.Forms.TabPage tabBackupMuxes;
		/// <summary>
		/// Both backup panels start hidden and are placed past x 1300, outside the main panel area.
		/// </summary>
		private System.Windows.Forms.Panel pnlBackup2;
		private System.Windows.Forms.Button btnBackupPrint;
		private System.Windows.Forms.ListView lsvBackup1;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.Panel pnlBackupProgress1;
		private System.Windows.Forms.Label lblBackupProgress;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.ProgressBar pgbBackup;
		private System.Windows.Forms.Panel pnlBackupInfo2;
		private System.Windows.Forms.Label lblBackupLocation;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblBackupDevice;
		private System.Windows.Forms.Label lblBackupFile;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListView lsvBackup2;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.Button btnBackup2;
		private System.Windows.Forms.Button btnBackupNext2;
		private System.Windows.Forms.Button btnBackupBack2;
		private System.Windows.Forms.Label lblBackupMessage2;
		private System.Windows.Forms.Button btnBackupStop2;
		private System.Windows.Forms.Button btnBackupCancel2;
		private System.Windows.Forms.Label lblBackupPanelStep2;
		private System.Windows.Forms.TabControl tabDiagnostics;
		private System.Windows.Forms.TabPage tabDiagnostics1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView lsvDiagnostics;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.Button btnClearTest;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button btnDiagSearch;
		private System.Windows.Forms.Button btnCancelDiagnostics;
		private System.Windows.Forms.Label lblDiagnosticsMessage;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel pnlBackup1;
		private System.Windows.Forms.Button btnBackupBack1;
		private System.Windows.Forms.Button btnBackupCancel1;
		private System.Windows.Forms.Button btnBackupNext1;
		private System.Windows.Forms.Label lblBackupMessage11;
		private System.Windows.Forms.Button btnBeginBackup;
		private System.Windows.Forms.Label lblBackupPanelStep1;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// PictureBoxes act as buttons here, each with Click, MouseEnter and MouseLeave handlers.
		/// </summary>
		private System.Windows.Forms.PictureBox btnAddTransmitter;
		private System.Windows.Forms.PictureBox btnExitRX900;
		private System.Windows.Forms.Panel pnlMainMenu;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox btnClearDevices;
		private System.Windows.Forms.PictureBox btnDiagnostics;
		private System.Windows.Forms.PictureBox btnWriteAllDevices;
		private System.Windows.Forms.PictureBox btnReadDevices;
		/// <summary>
		/// These pictures sit at the same spots as the clickable images on pnlMainMenu.
		/// </summary>
		private System.Windows.Forms.PictureBox picRestore1;
		private System.Windows.Forms.PictureBox picExit1;
		private System.Windows.Forms.PictureBox picAdd1;
		private System.Windows.Forms.PictureBox picRemove1;
		private System.Windows.Forms.PictureBox picDiagnostics1;
		private System.Windows.Forms.PictureBox picBackup1;
		/// <summary>
		/// Serial control whose initial settings come from the OcxState resource; it is wrapped in
		/// BeginInit and EndInit with the other controls.
		/// </summary>
		private AxMSCommLib.AxMSComm axMSComm1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.TabControl tbcAddWizard;
		private System.Windows.Forms.TabPage tabAddTrans1;
		private System.Windows.Forms.Panel pnlAddProgress1;
		private System.Windows.Forms.Label lblAddProgress1;
		private System.Windows.Forms.ProgressBar pgbAdd1;
		private System.Windows.Forms.Label lblAddProgressComplete1;
		private System.Windows.Forms.Label lblAddMessage1;
		private System.Windows.Forms.Button btnAddNext1;
		private System.Windows.Forms.ListView lsvAddTransmitter;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.Button btnAddStopSearch1;
		private System.Windows.Forms.Button btnAddCancel1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TabPage tabAddTrans2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tabAddTrans3;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// Channel entry, limited to four characters, with a KeyPress handler; the ID box below
		/// allows eight characters and reacts to TextChanged.
		/// </summary>
		private System.Windows.Forms.TextBox txtAddTransChan;
		private System.Windows.Forms.Button btnAddCancel2;
		private System.Windows.Forms.Button btnAddBack2;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lblAddDevice;
		private System.Windows.Forms.Button btnAddTransmitterNow;
		private System.Windows.Forms.Label lblAddMessage2;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtAddTransID;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Draws the menus with icons from imageList1: Exit uses index 0, and Backup through
		/// Diagnostics use indices 1 to 5.
		/// </summary>
		private DotNetWidgets.DotNetMenuProvider dotNetMenuProvider1;

		public frmMain()
		{
			// Runs first so that every control field exists before the rest of the constructor.
			InitializeComponent();

			m_ConfigIni = new RegistryAccess.ConfigIni();
			// The ini path is tied to the executable folder, so it does not depend on the working
			// directory.
			m_ConfigIni.m_strConfigIni = Path.Combine(Application.StartupPath, "RX900UT.ini");
			// Unlike the ini file, the audit log follows Environment.CurrentDirectory, so the two
			// files end up in different folders when the program is started from elsewhere.
			m_cAuditFile = new AuditFile(Path.Combine(Environment.CurrentDirectory, "RX900UT Audit.txt"));
			m_picTemp = new PictureBox();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				// The null check covers a constructor that failed before InitializeComponent
				// created the container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called so the base Form can release its window handle.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates every control first, then suspends layout on each container and calls BeginInit
		/// on the numeric boxes and the AxMSComm control so their properties apply as a batch. It
		/// then sets properties, tooltips and event hooks, adds the panels and wizards to the form
		/// in z-order, and resumes layout without forcing a pass. The form is 1546 wide while the
		/// main panel is 680, so the hidden wizards sit off to the right until shown. Load and
		/// Closing are hooked here as well.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.btnChkConn = new System.Windows.Forms.Button();
			this.btnCheckSingle = new System.Windows.Forms.Button();
			this.lblAddress = new System.Windows.Forms.Label();
			this.nudAddress = new System.Windows.Forms.NumericUpDown();
			this.lblChannel = new System.Windows.Forms.Label();
			this.nudChannel = new System.Windows.Forms.NumericUpDown();
			this.btnClearWindow = new System.Windows.Forms.Button();
			this.txtWaitTime = new System.Windows.Forms.TextBox();
			this.lblWait = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnStop = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuSetup = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuCom1 = new System.Windows.Forms.MenuItem();
			this.menuCom2 = new System.Windows.Forms.MenuItem();
			this.menuCom3 = new System.Windows.Forms.MenuItem();
			this.menuCom4 = new System.Windows.Forms.MenuItem();
			this.menuCom5 = new System.Windows.Forms.MenuItem();
			this.menuCom6 = new System.Windows.Forms.MenuItem();
			this.menuCom7 = new System.Windows.Forms.MenuItem();
			this.menuCom8 = new System.Windows.Forms.MenuItem();
			this.menuComSettings = new System.Windows.Forms.MenuItem();
			this.mnuActions = new System.Windows.Forms.MenuItem();
			this.mnuBackup = new System.Windows.Forms.MenuItem();
			this.mnuRestore = new System.Windows.Forms.MenuItem();
			this.mnuAdd = new System.Windows.Forms.MenuItem();
			this.mnuRemove = new System.Windows.Forms.MenuItem();
			this.mnuDiagnostics = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuReadAll = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuSupportContactInfo = new System.Windows.Forms.MenuItem();
			this.mnuHelpOnTheWeb = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tbcWriteWizard = new System.Windows.Forms.TabControl();
			this.tabSelectMux = new System.Windows.Forms.TabPage();
			this.pnlRestoreProgress1 = new System.Windows.Forms.Panel();
			this.lblRestoreProgress1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pgbRestore1 = new System.Windows.Forms.ProgressBar();
			this.lsvRestoreMuxes = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.btnStop1 = new System.Windows.Forms.Button();
			this.btnBack1 = new System.Windows.Forms.Button();
			this.lblRestoreMessage1 = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblRestoreStep1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.tabSelectFile = new System.Windows.Forms.TabPage();
			this.lblRestoreDevice1 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblRestoreFile1 = new System.Windows.Forms.Label();
			this.lblRestoreStep2 = new System.Windows.Forms.Label();
			this.lblRestoreMessage2 = new System.Windows.Forms.Label();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.btnNext2 = new System.Windows.Forms.Button();
			this.btnCancel2 = new System.Windows.Forms.Button();
			this.btnBack2 = new System.Windows.Forms.Button();
			this.tabBackup = new System.Windows.Forms.TabPage();
			this.lblRestoreStep3 = new System.Windows.Forms.Label();
			this.tabFinish = new System.Windows.Forms.TabPage();
			this.btnNext4 = new System.Windows.Forms.Button();
			this.btnStop4 = new System.Windows.Forms.Button();
			this.lblRestoreProgress3 = new System.Windows.Forms.Label();
			this.lblRestoreProgress = new System.Windows.Forms.Label();
			this.pgbRestore3 = new System.Windows.Forms.ProgressBar();
			this.lblRestoreStep4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblDevice = new System.Windows.Forms.Label();
			this.lblRestoreFile2 = new System.Windows.Forms.Label();
			this.lblRestoreMessage4 = new System.Windows.Forms.Label();
			this.btnBack4 = new System.Windows.Forms.Button();
			this.btnCancel4 = new System.Windows.Forms.Button();
			this.btnBeginWriteAll = new System.Windows.Forms.Button();
			this.tbcClearWizard = new System.Windows.Forms.TabControl();
			this.tabClearSelectMux = new System.Windows.Forms.TabPage();
			this.btnClearNext1 = new System.Windows.Forms.Button();
			this.lsvClearMuxes = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.pnlClearProgress1 = new System.Windows.Forms.Panel();
			this.lblClearProgress1 = new System.Windows.Forms.Label();
			this.pgbClear1 = new System.Windows.Forms.ProgressBar();
			this.lblClearProgressComplete1 = new System.Windows.Forms.Label();
			this.btnClearBack1 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.lblClearMessage1 = new System.Windows.Forms.Label();
			this.btnClearStopSearch = new System.Windows.Forms.Button();
			this.btnCancelClear1 = new System.Windows.Forms.Button();
			this.tabClearBackup = new System.Windows.Forms.TabPage();
			this.lblClearStep1 = new System.Windows.Forms.Label();
			this.tabClearDevices = new System.Windows.Forms.TabPage();
			this.btnClearSearch2 = new System.Windows.Forms.Button();
			this.btnClearNext2 = new System.Windows.Forms.Button();
			this.lblSelectedMux2 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.btnClearStop2 = new System.Windows.Forms.Button();
			this.btnCancelClear2 = new System.Windows.Forms.Button();
			this.btnClearBack2 = new System.Windows.Forms.Button();
			this.btnClearTransmitter1 = new System.Windows.Forms.Button();
			this.btnClearChannel1 = new System.Windows.Forms.Button();
			this.lblClearMessage2 = new System.Windows.Forms.Label();
			this.pnlClearProgress2 = new System.Windows.Forms.Panel();
			this.lblClearProgress2 = new System.Windows.Forms.Label();
			this.pgbClear2 = new System.Windows.Forms.ProgressBar();
			this.lblClearProgressComplete2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lsvTransmitters = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.tbcBackupWizard = new System.Windows.Forms.TabControl();
			this.tabBackupMuxes = new System.Windows.Forms.TabPage();
			this.pnlBackup2 = new System.Windows.Forms.Panel();
			this.btnBackupPrint = new System.Windows.Forms.Button();
			this.lsvBackup1 = new System.Windows.Forms.ListView();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.pnlBackupProgress1 = new System.Windows.Forms.Panel();
			this.lblBackupProgress = new System.Windows.Forms.Label();
			this.lblProgress = new System.Windows.Forms.Label();
			this.pgbBackup = new System.Windows.Forms.ProgressBar();
			this.pnlBackupInfo2 = new System.Windows.Forms.Panel();
			this.lblBackupLocation = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblBackupDevice = new System.Windows.Forms.Label();
			this.lblBackupFile = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lsvBackup2 = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.btnBackup2 = new System.Windows.Forms.Button();
			this.btnBackupNext2 = new System.Windows.Forms.Button();
			this.btnBackupBack2 = new System.Windows.Forms.Button();
			this.lblBackupMessage2 = new System.Windows.Forms.Label();
			this.btnBackupStop2 = new System.Windows.Forms.Button();
			this.btnBackupCancel2 = new System.Windows.Forms.Button();
			this.lblBackupPanelStep2 = new System.Windows.Forms.Label();
			this.tabDiagnostics = new System.Windows.Forms.TabControl();
			this.tabDiagnostics1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lsvDiagnostics = new System.Windows.Forms.ListView();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.btnClearTest = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.btnDiagSearch = new System.Windows.Forms.Button();
			this.btnCancelDiagnostics = new System.Windows.Forms.Button();
			this.lblDiagnosticsMessage = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlBackup1 = new System.Windows.Forms.Panel();
			this.btnBackupBack1 = new System.Windows.Forms.Button();
			this.btnBackupCancel1 = new System.Windows.Forms.Button();
			this.btnBackupNext1 = new System.Windows.Forms.Button();
			this.lblBackupMessage11 = new System.Windows.Forms.Label();
			this.btnBeginBackup = new System.Windows.Forms.Button();
			this.lblBackupPanelStep1 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnAddTransmitter = new System.Windows.Forms.PictureBox();
			this.btnExitRX900 = new System.Windows.Forms.PictureBox();
			this.pnlMainMenu = new System.Windows.Forms.Panel();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnClearDevices = new System.Windows.Forms.PictureBox();
			this.btnDiagnostics = new System.Windows.Forms.PictureBox();
			this.btnWriteAllDevices = new System.Windows.Forms.PictureBox();
			this.btnReadDevices = new System.Windows.Forms.PictureBox();
			this.picRestore1 = new System.Windows.Forms.PictureBox();
			this.picExit1 = new System.Windows.Forms.PictureBox();
			this.picAdd1 = new System.Windows.Forms.PictureBox();
			this.picRemove1 = new System.Windows.Forms.PictureBox();
			this.picDiagnostics1 = new System.Windows.Forms.PictureBox();
			this.picBackup1 = new System.Windows.Forms.PictureBox();
			this.axMSComm1 = new AxMSCommLib.AxMSComm();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.tbcAddWizard = new System.Windows.Forms.TabControl();
			this.tabAddTrans1 = new System.Windows.Forms.TabPage();
			this.pnlAddProgress1 = new System.Windows.Forms.Panel();
			this.lblAddProgress1 = new System.Windows.Forms.Label();
			this.pgbAdd1 = new System.Windows.Forms.ProgressBar();
			this.lblAddProgressComplete1 = new System.Windows.Forms.Label();
			this.lblAddMessage1 = new System.Windows.Forms.Label();
			this.btnAddNext1 = new System.Windows.Forms.Button();
			this.lsvAddTransmitter = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.btnAddStopSearch1 = new System.Windows.Forms.Button();
			this.btnAddCancel1 = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.tabAddTrans2 = new System.Windows.Forms.TabPage();
			this.label12 = new System.Windows.Forms.Label();
			this.tabAddTrans3 = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.txtAddTransChan = new System.Windows.Forms.TextBox();
			this.btnAddCancel2 = new System.Windows.Forms.Button();
			this.btnAddBack2 = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.lblAddDevice = new System.Windows.Forms.Label();
			this.btnAddTransmitterNow = new System.Windows.Forms.Button();
			this.lblAddMessage2 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txtAddTransID = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dotNetMenuProvider1 = new DotNetWidgets.DotNetMenuProvider();
			((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudChannel)).BeginInit();
			this.tbcWriteWizard.SuspendLayout();
			this.tabSelectMux.SuspendLayout();
			this.pnlRestoreProgress1.SuspendLayout();
			this.tabSelectFile.SuspendLayout();
			this.tabBackup.SuspendLayout();
			this.tabFinish.SuspendLayout();
			this.tbcClearWizard.SuspendLayout();
			this.tabClearSelectMux.SuspendLayout();
			this.pnlClearProgress1.SuspendLayout();
			this.tabClearBackup.SuspendLayout();
			this.tabClearDevices.SuspendLayout();
			this.pnlClearProgress2.SuspendLayout();
			this.tbcBackupWizard.SuspendLayout();
			this.pnlBackup2.SuspendLayout();
			this.pnlBackupProgress1.SuspendLayout();
			this.pnlBackupInfo2.SuspendLayout();
			this.tabDiagnostics.SuspendLayout();
			this.tabDiagnostics1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlBackup1.SuspendLayout();
			this.pnlMainMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).BeginInit();
			this.tbcAddWizard.SuspendLayout();
			this.tabAddTrans1.SuspendLayout();
			this.pnlAddProgress1.SuspendLayout();
			this.tabAddTrans2.SuspendLayout();
			this.tabAddTrans3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnChkConn
			// 
			this.btnChkConn.BackColor = System.Drawing.Color.Transparent;
			this.btnChkConn.Location = new System.Drawing.Point(8, 16);
			this.btnChkConn.Name = "btnChkConn";
			this.btnChkConn.Size = new System.Drawing.Size(75, 32);
			this.btnChkConn.TabIndex = 2;
			this.btnChkConn.Text = "Check Connection";
			this.toolTip1.SetToolTip(this.btnChkConn, "Check the address specified in the Address box for the presence of a wireless mux" +
				"");
			this.btnChkConn.Click += new System.EventHandler(this.btnChkConn_Click);
			// 
			// btnCheckSingle
			// 
			this.btnCheckSingle.BackColor = System.Drawing.Color.Transparent;
			this.btnCheckSingle.Location = new System.Drawing.Point(64, 256);
			this.btnCheckSingle.Name = "btnCheckSingle";
			this.btnCheckSingle.Size = new System.Drawing.Size(75, 32);
			this.btnCheckSingle.TabIndex = 7;
			this.btnCheckSingle.Text = "Read Single Device";
			this.btnCheckSingle.Visible = false;
			this.btnCheckSingle.Click += new System.EventHandler(this.btnCheckSingle_Click);
			// 
			// lblAddress
			// 
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Location = new System.Drawing.Point(96, 24);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(56, 23);
			this.lblAddress.TabIndex = 9;
			this.lblAddress.Text = "Address:";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.lblAddress, "Select an address and click on Check Connection to see if there is a wireless mux" +
				" at this address.");
			// 
			// nudAddress
			// 
			this.nudAddress.Location = new System.Drawing.Point(152, 24);
			this.nudAddress.Maximum = new decimal(new int[] {
																NUM_ADDRESSES,
																0,
																0,
																0});
			this.nudAddress.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.nudAddress.Name = "nudAddress";
			this.nudAddress.Size = new System.Drawing.Size(40, 20);
			this.nudAddress.TabIndex = 10;
			this.toolTip1.SetToolTip(this.nudAddress, "Select an address and click on Check Connection to see if there is a wireless mux" +
				" at this address.");
			this.nudAddress.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			// 
			// lblChannel
			// 
			this.lblChannel.BackColor = System.Drawing.Color.Transparent;
			this.lblChannel.Location = new System.Drawing.Point(104, 40);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(56, 23);
			this.lblChannel.TabIndex = 11;
			this.lblChannel.Text = "Channel:";
			this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblChannel.Visible = false;
			// 
			// nudChannel
			// 
			this.nudChannel.Location = new System.Drawing.Point(160, 56);
			this.nudChannel.Maximum = new decimal(new int[] {
																4095,
																0,
																0,
																0});
			this.nudChannel.Name = "nudChannel";
			this.nudChannel.Size = new System.Drawing.Size(40, 20);
			this.nudChannel.TabIndex = 12;
			this.nudChannel.Visible = false;
			// 
			// btnClearWindow
			// 
			this.btnClearWindow.BackColor = System.Drawing.Color.Transparent;
			this.btnClearWindow.Location = new System.Drawing.Point(176, 168);
			this.btnClearWindow.Name = "btnClearWindow";
			this.btnClearWindow.Size = new System.Drawing.Size(75, 32);
			this.btnClearWindow.TabIndex = 13;
			this.btnClearWindow.Text = "Clear Window";
			this.toolTip1.SetToolTip(this.btnClearWindow, "Clear all text from the above window");
			this.btnClearWindow.Click += new System.EventHandler(this.btnClearWindow_Click);
			// 
			// txtWaitTime
			// 
			this.txtWaitTime.Location = new System.Drawing.Point(160, 80);
			this.txtWaitTime.MaxLength = 4;
			this.txtWaitTime.Name = "txtWaitTime";
			this.txtWaitTime.Size = new System.Drawing.Size(32, 20);
			this.txtWaitTime.TabIndex = 14;
			this.txtWaitTime.Text = "50";
			this.txtWaitTime.Visible = false;
			// 
			// lblWait
			// 
			this.lblWait.BackColor = System.Drawing.Color.Transparent;
			this.lblWait.Location = new System.Drawing.Point(96, 64);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(64, 23);
			this.lblWait.TabIndex = 15;
			this.lblWait.Text = "Wait Time:";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWait.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(192, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 24);
			this.label1.TabIndex = 16;
			this.label1.Text = "ms";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Visible = false;
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.Transparent;
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(176, 248);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 32);
			this.btnStop.TabIndex = 17;
			this.btnStop.Text = "Pause";
			this.btnStop.Visible = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFile,
																					  this.mnuSetup,
																					  this.mnuActions,
																					  this.menuItem4,
																					  this.menuItem5});
			// 
			// mnuFile
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFile, true);
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuExit});
			this.mnuFile.Text = "&File";
			// 
			// mnuExit
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuExit, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuExit, 0);
			this.mnuExit.Index = 0;
			this.mnuExit.ShowShortcut = false;
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuSetup
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuSetup, true);
			this.mnuSetup.Index = 1;
			this.mnuSetup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem3,
																					 this.menuComSettings});
			this.mnuSetup.Text = "&Setup";
			// 
			// menuItem3
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem3, true);
			this.menuItem3.Index = 0;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuCom1,
																					  this.menuCom2,
																					  this.menuCom3,
																					  this.menuCom4,
																					  this.menuCom5,
																					  this.menuCom6,
																					  this.menuCom7,
																					  this.menuCom8});
			this.menuItem3.Text = "Com &Ports";
			// 
			// menuCom1
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom1, true);
			this.menuCom1.Index = 0;
			this.menuCom1.Text = "COM&1";
			this.menuCom1.Click += new System.EventHandler(this.menuCom1_Click);
			// 
			// menuCom2
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom2, true);
			this.menuCom2.Index = 1;
			this.menuCom2.Text = "COM&2";
			this.menuCom2.Click += new System.EventHandler(this.menuCom2_Click);
			// 
			// menuCom3
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom3, true);
			this.menuCom3.Index = 2;
			this.menuCom3.Text = "COM&3";
			this.menuCom3.Click += new System.EventHandler(this.menuCom3_Click);
			// 
			// menuCom4
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom4, true);
			this.menuCom4.Index = 3;
			this.menuCom4.Text = "COM&4";
			this.menuCom4.Click += new System.EventHandler(this.menuCom4_Click);
			// 
			// menuCom5
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom5, true);
			this.menuCom5.Index = 4;
			this.menuCom5.Text = "COM&5";
			this.menuCom5.Click += new System.EventHandler(this.menuCom5_Click);
			// 
			// menuCom6
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom6, true);
			this.menuCom6.Index = 5;
			this.menuCom6.Text = "COM&6";
			this.menuCom6.Click += new System.EventHandler(this.menuCom6_Click);
			// 
			// menuCom7
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom7, true);
			this.menuCom7.Index = 6;
			this.menuCom7.Text = "COM&7";
			this.menuCom7.Click += new System.EventHandler(this.menuCom7_Click);
			// 
			// menuCom8
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuCom8, true);
			this.menuCom8.Index = 7;
			this.menuCom8.Text = "COM&8";
			this.menuCom8.Click += new System.EventHandler(this.menuCom8_Click);
			// 
			// menuComSettings
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuComSettings, true);
			this.menuComSettings.Index = 1;
			this.menuComSettings.Text = "Com &Settings";
			this.menuComSettings.Click += new System.EventHandler(this.menuComSettings_Click);
			// 
			// mnuActions
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuActions, true);
			this.mnuActions.Index = 2;
			this.mnuActions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuBackup,
																					   this.mnuRestore,
																					   this.mnuAdd,
																					   this.mnuRemove,
																					   this.mnuDiagnostics});
			this.mnuActions.Text = "&Actions";
			// 
			// mnuBackup
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuBackup, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuBackup, 1);
			this.mnuBackup.Index = 0;
			this.mnuBackup.Text = "&Backup";
			this.mnuBackup.Click += new System.EventHandler(this.mnuBackup_Click);
			// 
			// mnuRestore
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuRestore, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuRestore, 2);
			this.mnuRestore.Index = 1;
			this.mnuRestore.Text = "&Restore";
			this.mnuRestore.Click += new System.EventHandler(this.mnuRestore_Click);
			// 
			// mnuAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuAdd, 3);
			this.mnuAdd.Index = 2;
			this.mnuAdd.Text = "&Add";
			this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
			// 
			// mnuRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuRemove, 4);
			this.mnuRemove.Index = 3;
			this.mnuRemove.Text = "R&emove";
			this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
			// 
			// mnuDiagnostics
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDiagnostics, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuDiagnostics, 5);
			this.mnuDiagnostics.Index = 4;
			this.mnuDiagnostics.Text = "&Diagnostics";
			this.mnuDiagnostics.Click += new System.EventHandler(this.mnuDiagnostics_Click);
			// 
			// menuItem4
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem4, true);
			this.menuItem4.Index = 3;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuReadAll});
			this.menuItem4.Text = "Devices";
			this.menuItem4.Visible = false;
			// 
			// menuReadAll
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuReadAll, true);
			this.menuReadAll.Index = 0;
			this.menuReadAll.Text = "Read All";
			this.menuReadAll.Click += new System.EventHandler(this.menuReadAll_Click);
			// 
			// menuItem5
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem5, true);
			this.menuItem5.Index = 4;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem7,
																					  this.menuItem1,
																					  this.mnuSupportContactInfo,
																					  this.mnuHelpOnTheWeb,
																					  this.mnuAbout});
			this.menuItem5.Text = "&Help";
			// 
			// menuItem7
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem7, true);
			this.menuItem7.Enabled = false;
			this.menuItem7.Index = 0;
			this.menuItem7.Text = "Contents";
			this.menuItem7.Visible = false;
			// 
			// menuItem1
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem1, true);
			this.menuItem1.Enabled = false;
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "&Help Topics";
			this.menuItem1.Visible = false;
			// 
			// mnuSupportContactInfo
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuSupportContactInfo, true);
			this.mnuSupportContactInfo.Index = 2;
			this.mnuSupportContactInfo.Text = "&Support Contact Information";
			this.mnuSupportContactInfo.Click += new System.EventHandler(this.mnuSupportContactInfo_Click);
			// 
			// mnuHelpOnTheWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelpOnTheWeb, true);
			this.mnuHelpOnTheWeb.Index = 3;
			this.mnuHelpOnTheWeb.Text = "Help &On The Web";
			this.mnuHelpOnTheWeb.Click += new System.EventHandler(this.mnuHelpOnTheWeb_Click);
			// 
			// mnuAbout
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuAbout, true);
			this.mnuAbout.Index = 4;
			this.mnuAbout.Text = "&About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Wireless Mux (*.dorlera)|*.dorlera";
			// 
			// tbcWriteWizard
			// 
			this.tbcWriteWizard.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.tabSelectMux,
																						 this.tabSelectFile,
																						 this.tabBackup,
																						 this.tabFinish});
			this.tbcWriteWizard.Location = new System.Drawing.Point(760, 336);
			this.tbcWriteWizard.Name = "tbcWriteWizard";
			this.tbcWriteWizard.SelectedIndex = 0;
			this.tbcWriteWizard.Size = new System.Drawing.Size(576, 352);
			this.tbcWriteWizard.TabIndex = 23;
			this.tbcWriteWizard.Visible = false;
			this.tbcWriteWizard.SelectedIndexChanged += new System.EventHandler(this.tbcWriteWizard_SelectedIndexChanged);
			// 
			// tabSelectMux
			// 
			this.tabSelectMux.BackColor = System.Drawing.Color.Silver;
			this.tabSelectMux.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSelectMux.BackgroundImage")));
			this.tabSelectMux.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.pnlRestoreProgress1,
																					   this.lsvRestoreMuxes,
																					   this.btnStop1,
																					   this.btnBack1,
																					   this.lblRestoreMessage1,
																					   this.btnNext,
																					   this.btnCancel,
																					   this.lblRestoreStep1,
																					   this.button1,
																					   this.button2,
																					   this.button3});
			this.tabSelectMux.Location = new System.Drawing.Point(4, 22);
			this.tabSelectMux.Name = "tabSelectMux";
			this.tabSelectMux.Size = new System.Drawing.Size(568, 326);
			this.tabSelectMux.TabIndex = 0;
			this.tabSelectMux.Text = "Select Mux";
			// 
			// pnlRestoreProgress1
			// 
			this.pnlRestoreProgress1.BackColor = System.Drawing.Color.Transparent;
			this.pnlRestoreProgress1.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.lblRestoreProgress1,
																							  this.label5,
																							  this.pgbRestore1});
			this.pnlRestoreProgress1.Location = new System.Drawing.Point(272, 184);
			this.pnlRestoreProgress1.Name = "pnlRestoreProgress1";
			this.pnlRestoreProgress1.Size = new System.Drawing.Size(208, 56);
			this.pnlRestoreProgress1.TabIndex = 56;
			// 
			// lblRestoreProgress1
			// 
			this.lblRestoreProgress1.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreProgress1.Location = new System.Drawing.Point(8, 40);
			this.lblRestoreProgress1.Name = "lblRestoreProgress1";
			this.lblRestoreProgress1.Size = new System.Drawing.Size(192, 16);
			this.lblRestoreProgress1.TabIndex = 9;
			this.lblRestoreProgress1.Text = "% Complete";
			this.lblRestoreProgress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(192, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Progress";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbRestore1
			// 
			this.pgbRestore1.Location = new System.Drawing.Point(8, 24);
			this.pgbRestore1.Name = "pgbRestore1";
			this.pgbRestore1.Size = new System.Drawing.Size(192, 16);
			this.pgbRestore1.TabIndex = 5;
			// 
			// lsvRestoreMuxes
			// 
			this.lsvRestoreMuxes.CheckBoxes = true;
			this.lsvRestoreMuxes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader7,
																							  this.columnHeader8,
																							  this.columnHeader13,
																							  this.columnHeader14});
			this.lsvRestoreMuxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvRestoreMuxes.Location = new System.Drawing.Point(32, 48);
			this.lsvRestoreMuxes.MultiSelect = false;
			this.lsvRestoreMuxes.Name = "lsvRestoreMuxes";
			this.lsvRestoreMuxes.Size = new System.Drawing.Size(240, 80);
			this.lsvRestoreMuxes.TabIndex = 12;
			this.lsvRestoreMuxes.View = System.Windows.Forms.View.Details;
			this.lsvRestoreMuxes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvRestoreMuxes_ItemCheck);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Addr";
			this.columnHeader7.Width = 35;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Device Type";
			this.columnHeader8.Width = 89;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Serial Num";
			this.columnHeader13.Width = 65;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Version";
			this.columnHeader14.Width = 47;
			// 
			// btnStop1
			// 
			this.btnStop1.BackColor = System.Drawing.Color.Transparent;
			this.btnStop1.Location = new System.Drawing.Point(120, 184);
			this.btnStop1.Name = "btnStop1";
			this.btnStop1.Size = new System.Drawing.Size(75, 32);
			this.btnStop1.TabIndex = 11;
			this.btnStop1.Text = "Stop";
			this.toolTip1.SetToolTip(this.btnStop1, "Start or Stop the search for wireless muxes");
			this.btnStop1.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnBack1
			// 
			this.btnBack1.BackColor = System.Drawing.Color.Transparent;
			this.btnBack1.Enabled = false;
			this.btnBack1.Location = new System.Drawing.Point(32, 144);
			this.btnBack1.Name = "btnBack1";
			this.btnBack1.Size = new System.Drawing.Size(75, 32);
			this.btnBack1.TabIndex = 10;
			this.btnBack1.Text = "<<Back";
			this.btnBack1.Visible = false;
			this.btnBack1.Click += new System.EventHandler(this.btnBack1_Click);
			// 
			// lblRestoreMessage1
			// 
			this.lblRestoreMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreMessage1.Location = new System.Drawing.Point(280, 56);
			this.lblRestoreMessage1.Name = "lblRestoreMessage1";
			this.lblRestoreMessage1.Size = new System.Drawing.Size(192, 128);
			this.lblRestoreMessage1.TabIndex = 4;
			this.lblRestoreMessage1.Text = "Select the Wireless Mux for download.";
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Location = new System.Drawing.Point(120, 144);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 32);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "Next>>";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Location = new System.Drawing.Point(32, 184);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancel, "Exit the restore and return to the main menu");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblRestoreStep1
			// 
			this.lblRestoreStep1.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreStep1.ForeColor = System.Drawing.Color.Blue;
			this.lblRestoreStep1.Location = new System.Drawing.Point(32, 24);
			this.lblRestoreStep1.Name = "lblRestoreStep1";
			this.lblRestoreStep1.Size = new System.Drawing.Size(440, 24);
			this.lblRestoreStep1.TabIndex = 1;
			this.lblRestoreStep1.Text = "Restore Wireless Mux - Step 1 of 4";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(120, 184);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 32);
			this.button1.TabIndex = 11;
			this.button1.Text = "Stop";
			this.toolTip1.SetToolTip(this.button1, "Start or Stop the search for wireless muxes");
			// 
			// button2
			// 
			this.button2.Enabled = false;
			this.button2.Location = new System.Drawing.Point(32, 144);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 32);
			this.button2.TabIndex = 10;
			this.button2.Text = "<<Back";
			this.button2.Visible = false;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(32, 184);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 32);
			this.button3.TabIndex = 2;
			this.button3.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.button3, "Exit the restore and return to the main menu");
			// 
			// tabSelectFile
			// 
			this.tabSelectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSelectFile.BackgroundImage")));
			this.tabSelectFile.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.lblRestoreDevice1,
																						this.label20,
																						this.label4,
																						this.lblRestoreFile1,
																						this.lblRestoreStep2,
																						this.lblRestoreMessage2,
																						this.btnSelectFile,
																						this.btnNext2,
																						this.btnCancel2,
																						this.btnBack2});
			this.tabSelectFile.Location = new System.Drawing.Point(4, 22);
			this.tabSelectFile.Name = "tabSelectFile";
			this.tabSelectFile.Size = new System.Drawing.Size(568, 326);
			this.tabSelectFile.TabIndex = 1;
			this.tabSelectFile.Text = "Select File";
			// 
			// lblRestoreDevice1
			// 
			this.lblRestoreDevice1.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreDevice1.ForeColor = System.Drawing.Color.Red;
			this.lblRestoreDevice1.Location = new System.Drawing.Point(32, 296);
			this.lblRestoreDevice1.Name = "lblRestoreDevice1";
			this.lblRestoreDevice1.Size = new System.Drawing.Size(272, 16);
			this.lblRestoreDevice1.TabIndex = 16;
			this.lblRestoreDevice1.Text = "label21";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Location = new System.Drawing.Point(32, 280);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(184, 16);
			this.label20.TabIndex = 15;
			this.label20.Text = "Device you have selected:";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(32, 232);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(184, 16);
			this.label4.TabIndex = 14;
			this.label4.Text = "File you have selected:";
			// 
			// lblRestoreFile1
			// 
			this.lblRestoreFile1.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreFile1.ForeColor = System.Drawing.Color.Red;
			this.lblRestoreFile1.Location = new System.Drawing.Point(32, 248);
			this.lblRestoreFile1.Name = "lblRestoreFile1";
			this.lblRestoreFile1.Size = new System.Drawing.Size(536, 32);
			this.lblRestoreFile1.TabIndex = 13;
			// 
			// lblRestoreStep2
			// 
			this.lblRestoreStep2.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreStep2.ForeColor = System.Drawing.Color.Blue;
			this.lblRestoreStep2.Location = new System.Drawing.Point(32, 24);
			this.lblRestoreStep2.Name = "lblRestoreStep2";
			this.lblRestoreStep2.Size = new System.Drawing.Size(440, 24);
			this.lblRestoreStep2.TabIndex = 8;
			this.lblRestoreStep2.Text = "Restore Wireless Mux - Step 2 of 4";
			// 
			// lblRestoreMessage2
			// 
			this.lblRestoreMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreMessage2.Location = new System.Drawing.Point(216, 56);
			this.lblRestoreMessage2.Name = "lblRestoreMessage2";
			this.lblRestoreMessage2.Size = new System.Drawing.Size(256, 96);
			this.lblRestoreMessage2.TabIndex = 7;
			this.lblRestoreMessage2.Text = "Select the file to download.";
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.BackColor = System.Drawing.Color.Transparent;
			this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelectFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.Image")));
			this.btnSelectFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSelectFile.Location = new System.Drawing.Point(48, 48);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(120, 88);
			this.btnSelectFile.TabIndex = 0;
			this.btnSelectFile.Text = "Select File";
			this.btnSelectFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.btnSelectFile, "Select a file from which to restore");
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// btnNext2
			// 
			this.btnNext2.BackColor = System.Drawing.Color.Transparent;
			this.btnNext2.Location = new System.Drawing.Point(120, 144);
			this.btnNext2.Name = "btnNext2";
			this.btnNext2.Size = new System.Drawing.Size(75, 32);
			this.btnNext2.TabIndex = 3;
			this.btnNext2.Text = "Next>>";
			this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
			// 
			// btnCancel2
			// 
			this.btnCancel2.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel2.Location = new System.Drawing.Point(32, 184);
			this.btnCancel2.Name = "btnCancel2";
			this.btnCancel2.Size = new System.Drawing.Size(75, 32);
			this.btnCancel2.TabIndex = 2;
			this.btnCancel2.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancel2, "Exit the restore and return to the main menu");
			this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
			// 
			// btnBack2
			// 
			this.btnBack2.BackColor = System.Drawing.Color.Transparent;
			this.btnBack2.Location = new System.Drawing.Point(32, 144);
			this.btnBack2.Name = "btnBack2";
			this.btnBack2.Size = new System.Drawing.Size(75, 32);
			this.btnBack2.TabIndex = 1;
			this.btnBack2.Text = "<<Back";
			this.btnBack2.Click += new System.EventHandler(this.btnBack2_Click);
			// 
			// tabBackup
			// 
			this.tabBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabBackup.BackgroundImage")));
			this.tabBackup.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblRestoreStep3});
			this.tabBackup.Location = new System.Drawing.Point(4, 22);
			this.tabBackup.Name = "tabBackup";
			this.tabBackup.Size = new System.Drawing.Size(568, 326);
			this.tabBackup.TabIndex = 3;
			this.tabBackup.Text = "Backup";
			// 
			// lblRestoreStep3
			// 
			this.lblRestoreStep3.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreStep3.ForeColor = System.Drawing.Color.Blue;
			this.lblRestoreStep3.Location = new System.Drawing.Point(32, 24);
			this.lblRestoreStep3.Name = "lblRestoreStep3";
			this.lblRestoreStep3.Size = new System.Drawing.Size(440, 24);
			this.lblRestoreStep3.TabIndex = 15;
			this.lblRestoreStep3.Text = "Restore Wireless Mux - Step 3 of 4";
			// 
			// tabFinish
			// 
			this.tabFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabFinish.BackgroundImage")));
			this.tabFinish.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnNext4,
																					this.btnStop4,
																					this.lblRestoreProgress3,
																					this.lblRestoreProgress,
																					this.pgbRestore3,
																					this.lblRestoreStep4,
																					this.label7,
																					this.label6,
																					this.lblDevice,
																					this.lblRestoreFile2,
																					this.lblRestoreMessage4,
																					this.btnBack4,
																					this.btnCancel4,
																					this.btnBeginWriteAll});
			this.tabFinish.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabFinish.Location = new System.Drawing.Point(4, 22);
			this.tabFinish.Name = "tabFinish";
			this.tabFinish.Size = new System.Drawing.Size(568, 326);
			this.tabFinish.TabIndex = 2;
			this.tabFinish.Text = "Restore";
			// 
			// btnNext4
			// 
			this.btnNext4.BackColor = System.Drawing.Color.Transparent;
			this.btnNext4.Location = new System.Drawing.Point(120, 144);
			this.btnNext4.Name = "btnNext4";
			this.btnNext4.Size = new System.Drawing.Size(75, 32);
			this.btnNext4.TabIndex = 19;
			this.btnNext4.Text = "Next";
			// 
			// btnStop4
			// 
			this.btnStop4.BackColor = System.Drawing.Color.Transparent;
			this.btnStop4.Location = new System.Drawing.Point(120, 184);
			this.btnStop4.Name = "btnStop4";
			this.btnStop4.Size = new System.Drawing.Size(75, 32);
			this.btnStop4.TabIndex = 18;
			this.btnStop4.Text = "Pause";
			this.toolTip1.SetToolTip(this.btnStop4, "Pause or Resume the restore");
			this.btnStop4.Click += new System.EventHandler(this.btnStop4_Click);
			// 
			// lblRestoreProgress3
			// 
			this.lblRestoreProgress3.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreProgress3.Location = new System.Drawing.Point(248, 192);
			this.lblRestoreProgress3.Name = "lblRestoreProgress3";
			this.lblRestoreProgress3.Size = new System.Drawing.Size(192, 16);
			this.lblRestoreProgress3.TabIndex = 17;
			this.lblRestoreProgress3.Text = "% Complete";
			this.lblRestoreProgress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblRestoreProgress
			// 
			this.lblRestoreProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreProgress.Location = new System.Drawing.Point(248, 160);
			this.lblRestoreProgress.Name = "lblRestoreProgress";
			this.lblRestoreProgress.Size = new System.Drawing.Size(192, 16);
			this.lblRestoreProgress.TabIndex = 16;
			this.lblRestoreProgress.Text = "Progress";
			this.lblRestoreProgress.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbRestore3
			// 
			this.pgbRestore3.Location = new System.Drawing.Point(248, 176);
			this.pgbRestore3.Name = "pgbRestore3";
			this.pgbRestore3.Size = new System.Drawing.Size(192, 16);
			this.pgbRestore3.TabIndex = 15;
			// 
			// lblRestoreStep4
			// 
			this.lblRestoreStep4.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreStep4.ForeColor = System.Drawing.Color.Blue;
			this.lblRestoreStep4.Location = new System.Drawing.Point(32, 24);
			this.lblRestoreStep4.Name = "lblRestoreStep4";
			this.lblRestoreStep4.Size = new System.Drawing.Size(440, 24);
			this.lblRestoreStep4.TabIndex = 14;
			this.lblRestoreStep4.Text = "Restore Wireless Mux - Step 4 of 4";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(32, 272);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(176, 16);
			this.label7.TabIndex = 13;
			this.label7.Text = "Device you are restoring:";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(32, 224);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(184, 16);
			this.label6.TabIndex = 12;
			this.label6.Text = "File you have selected:";
			// 
			// lblDevice
			// 
			this.lblDevice.BackColor = System.Drawing.Color.Transparent;
			this.lblDevice.ForeColor = System.Drawing.Color.Red;
			this.lblDevice.Location = new System.Drawing.Point(32, 288);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(352, 16);
			this.lblDevice.TabIndex = 11;
			this.lblDevice.Text = "label6";
			// 
			// lblRestoreFile2
			// 
			this.lblRestoreFile2.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreFile2.ForeColor = System.Drawing.Color.Red;
			this.lblRestoreFile2.Location = new System.Drawing.Point(32, 240);
			this.lblRestoreFile2.Name = "lblRestoreFile2";
			this.lblRestoreFile2.Size = new System.Drawing.Size(520, 24);
			this.lblRestoreFile2.TabIndex = 9;
			this.lblRestoreFile2.Text = "label6";
			// 
			// lblRestoreMessage4
			// 
			this.lblRestoreMessage4.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreMessage4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRestoreMessage4.Location = new System.Drawing.Point(208, 56);
			this.lblRestoreMessage4.Name = "lblRestoreMessage4";
			this.lblRestoreMessage4.Size = new System.Drawing.Size(264, 88);
			this.lblRestoreMessage4.TabIndex = 8;
			this.lblRestoreMessage4.Text = "Click on the Begin Restore button to download the file to the device.";
			// 
			// btnBack4
			// 
			this.btnBack4.BackColor = System.Drawing.Color.Transparent;
			this.btnBack4.Location = new System.Drawing.Point(32, 144);
			this.btnBack4.Name = "btnBack4";
			this.btnBack4.Size = new System.Drawing.Size(75, 32);
			this.btnBack4.TabIndex = 3;
			this.btnBack4.Text = "<<Back";
			this.btnBack4.Click += new System.EventHandler(this.btnBack4_Click);
			// 
			// btnCancel4
			// 
			this.btnCancel4.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel4.Location = new System.Drawing.Point(32, 184);
			this.btnCancel4.Name = "btnCancel4";
			this.btnCancel4.Size = new System.Drawing.Size(75, 32);
			this.btnCancel4.TabIndex = 2;
			this.btnCancel4.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancel4, "Exit the restore and return to the main menu");
			this.btnCancel4.Click += new System.EventHandler(this.btnCancel4_Click);
			// 
			// btnBeginWriteAll
			// 
			this.btnBeginWriteAll.BackColor = System.Drawing.Color.Transparent;
			this.btnBeginWriteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBeginWriteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnBeginWriteAll.Image")));
			this.btnBeginWriteAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnBeginWriteAll.Location = new System.Drawing.Point(48, 48);
			this.btnBeginWriteAll.Name = "btnBeginWriteAll";
			this.btnBeginWriteAll.Size = new System.Drawing.Size(120, 88);
			this.btnBeginWriteAll.TabIndex = 0;
			this.btnBeginWriteAll.Text = "Begin Restore";
			this.btnBeginWriteAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.btnBeginWriteAll, "Begin the restore");
			this.btnBeginWriteAll.Click += new System.EventHandler(this.btnBeginWriteAll_Click);
			// 
			// tbcClearWizard
			// 
			this.tbcClearWizard.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.tabClearSelectMux,
																						 this.tabClearBackup,
																						 this.tabClearDevices});
			this.tbcClearWizard.Location = new System.Drawing.Point(688, 344
				);
			this.tbcClearWizard.Name = "tbcClearWizard";
			this.tbcClearWizard.SelectedIndex = 0;
			this.tbcClearWizard.Size = new System.Drawing.Size(464, 330);
			this.tbcClearWizard.TabIndex = 26;
			this.tbcClearWizard.Visible = false;
			this.tbcClearWizard.SelectedIndexChanged += new System.EventHandler(this.tbcClearWizard_SelectedIndexChanged);
			// 
			// tabClearSelectMux
			// 
			this.tabClearSelectMux.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabClearSelectMux.BackgroundImage")));
			this.tabClearSelectMux.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.btnClearNext1,
																							this.lsvClearMuxes,
																							this.pnlClearProgress1,
																							this.btnClearBack1,
																							this.label8,
																							this.lblClearMessage1,
																							this.btnClearStopSearch,
																							this.btnCancelClear1});
			this.tabClearSelectMux.Location = new System.Drawing.Point(4, 22);
			this.tabClearSelectMux.Name = "tabClearSelectMux";
			this.tabClearSelectMux.Size = new System.Drawing.Size(456, 304);
			this.tabClearSelectMux.TabIndex = 0;
			this.tabClearSelectMux.Text = "Select Mux";
			// 
			// btnClearNext1
			// 
			this.btnClearNext1.BackColor = System.Drawing.Color.Transparent;
			this.btnClearNext1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearNext1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClearNext1.Location = new System.Drawing.Point(128, 168);
			this.btnClearNext1.Name = "btnClearNext1";
			this.btnClearNext1.Size = new System.Drawing.Size(72, 32);
			this.btnClearNext1.TabIndex = 57;
			this.btnClearNext1.Text = "Next>>";
			this.toolTip1.SetToolTip(this.btnClearNext1, "Go to the next step");
			this.btnClearNext1.Click += new System.EventHandler(this.btnClearNext1_Click);
			// 
			// lsvClearMuxes
			// 
			this.lsvClearMuxes.CheckBoxes = true;
			this.lsvClearMuxes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader9,
																							 this.columnHeader10,
																							 this.columnHeader17,
																							 this.columnHeader18});
			this.lsvClearMuxes.Location = new System.Drawing.Point(32, 56);
			this.lsvClearMuxes.MultiSelect = false;
			this.lsvClearMuxes.Name = "lsvClearMuxes";
			this.lsvClearMuxes.Size = new System.Drawing.Size(240, 96);
			this.lsvClearMuxes.TabIndex = 56;
			this.lsvClearMuxes.View = System.Windows.Forms.View.Details;
			this.lsvClearMuxes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvClearMuxes_ItemCheck);
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Addr";
			this.columnHeader9.Width = 35;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Device Type";
			this.columnHeader10.Width = 89;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Serial Num";
			this.columnHeader17.Width = 65;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Version";
			this.columnHeader18.Width = 47;
			// 
			// pnlClearProgress1
			// 
			this.pnlClearProgress1.BackColor = System.Drawing.Color.Transparent;
			this.pnlClearProgress1.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.lblClearProgress1,
																							 this.pgbClear1,
																							 this.lblClearProgressComplete1});
			this.pnlClearProgress1.Location = new System.Drawing.Point(272, 184);
			this.pnlClearProgress1.Name = "pnlClearProgress1";
			this.pnlClearProgress1.Size = new System.Drawing.Size(208, 56);
			this.pnlClearProgress1.TabIndex = 55;
			// 
			// lblClearProgress1
			// 
			this.lblClearProgress1.BackColor = System.Drawing.Color.Transparent;
			this.lblClearProgress1.Location = new System.Drawing.Point(8, 8);
			this.lblClearProgress1.Name = "lblClearProgress1";
			this.lblClearProgress1.Size = new System.Drawing.Size(192, 16);
			this.lblClearProgress1.TabIndex = 47;
			this.lblClearProgress1.Text = "Progress";
			this.lblClearProgress1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbClear1
			// 
			this.pgbClear1.Location = new System.Drawing.Point(8, 24);
			this.pgbClear1.Name = "pgbClear1";
			this.pgbClear1.Size = new System.Drawing.Size(192, 16);
			this.pgbClear1.TabIndex = 46;
			// 
			// lblClearProgressComplete1
			// 
			this.lblClearProgressComplete1.BackColor = System.Drawing.Color.Transparent;
			this.lblClearProgressComplete1.Location = new System.Drawing.Point(8, 40);
			this.lblClearProgressComplete1.Name = "lblClearProgressComplete1";
			this.lblClearProgressComplete1.Size = new System.Drawing.Size(192, 16);
			this.lblClearProgressComplete1.TabIndex = 48;
			this.lblClearProgressComplete1.Text = "% Complete";
			this.lblClearProgressComplete1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnClearBack1
			// 
			this.btnClearBack1.BackColor = System.Drawing.Color.Transparent;
			this.btnClearBack1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearBack1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClearBack1.Location = new System.Drawing.Point(40, 168);
			this.btnClearBack1.Name = "btnClearBack1";
			this.btnClearBack1.Size = new System.Drawing.Size(75, 32);
			this.btnClearBack1.TabIndex = 49;
			this.btnClearBack1.Text = "<<Back";
			this.btnClearBack1.Click += new System.EventHandler(this.btnClearBack1_Click);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Blue;
			this.label8.Location = new System.Drawing.Point(32, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(440, 23);
			this.label8.TabIndex = GMSN_LENGTH;
			this.label8.Text = "Remove Channel Registrations - Step 1 of 3";
			// 
			// lblClearMessage1
			// 
			this.lblClearMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblClearMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblClearMessage1.Location = new System.Drawing.Point(280, 48);
			this.lblClearMessage1.Name = "lblClearMessage1";
			this.lblClearMessage1.Size = new System.Drawing.Size(192, 120);
			this.lblClearMessage1.TabIndex = NUM_ADDRESSES;
			this.lblClearMessage1.Text = "Please wait for devices to be read.";
			// 
			// btnClearStopSearch
			// 
			this.btnClearStopSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnClearStopSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearStopSearch.Location = new System.Drawing.Point(128, 208);
			this.btnClearStopSearch.Name = "btnClearStopSearch";
			this.btnClearStopSearch.Size = new System.Drawing.Size(72, 32);
			this.btnClearStopSearch.TabIndex = DEVICE_RETRY_COUNT;
			this.btnClearStopSearch.Text = "Stop";
			this.toolTip1.SetToolTip(this.btnClearStopSearch, "Stop/Start the search");
			this.btnClearStopSearch.Click += new System.EventHandler(this.btnClearStopSearch_Click);
			// 
			// btnCancelClear1
			// 
			this.btnCancelClear1.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelClear1.Location = new System.Drawing.Point(40, 208);
			this.btnCancelClear1.Name = "btnCancelClear1";
			this.btnCancelClear1.Size = new System.Drawing.Size(75, 32);
			this.btnCancelClear1.TabIndex = 26;
			this.btnCancelClear1.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancelClear1, "Return to the Main Menu");
			this.btnCancelClear1.Click += new System.EventHandler(this.btnCancelClear1_Click);
			// 
			// tabClearBackup
			// 
			this.tabClearBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabClearBackup.BackgroundImage")));
			this.tabClearBackup.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblClearStep1});
			this.tabClearBackup.Location = new System.Drawing.Point(4, 22);
			this.tabClearBackup.Name = "tabClearBackup";
			this.tabClearBackup.Size = new System.Drawing.Size(456, 304);
			this.tabClearBackup.TabIndex = 1;
			this.tabClearBackup.Text = "Backup";
			// 
			// lblClearStep1
			// 
			this.lblClearStep1.BackColor = System.Drawing.Color.Transparent;
			this.lblClearStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblClearStep1.ForeColor = System.Drawing.Color.Blue;
			this.lblClearStep1.Location = new System.Drawing.Point(32, 24);
			this.lblClearStep1.Name = "lblClearStep1";
			this.lblClearStep1.Size = new System.Drawing.Size(440, 24);
			this.lblClearStep1.TabIndex = 13;
			this.lblClearStep1.Text = "Remove Channel Registrations - Step 2 of 3";
			// 
			// tabClearDevices
			// 
			this.tabClearDevices.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabClearDevices.BackgroundImage")));
			this.tabClearDevices.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnClearSearch2,
																						  this.btnClearNext2,
																						  this.lblSelectedMux2,
																						  this.label13,
																						  this.btnClearStop2,
																						  this.btnCancelClear2,
																						  this.btnClearBack2,
																						  this.btnClearTransmitter1,
																						  this.btnClearChannel1,
																						  this.lblClearMessage2,
																						  this.pnlClearProgress2,
																						  this.label11,
																						  this.lsvTransmitters});
			this.tabClearDevices.Location = new System.Drawing.Point(4, 22);
			this.tabClearDevices.Name = "tabClearDevices";
			this.tabClearDevices.Size = new System.Drawing.Size(456, 304);
			this.tabClearDevices.TabIndex = 2;
			this.tabClearDevices.Text = "Clear";
			// 
			// btnClearSearch2
			// 
			this.btnClearSearch2.BackColor = System.Drawing.Color.Transparent;
			this.btnClearSearch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClearSearch2.Image = ((System.Drawing.Image)(resources.GetObject("btnClearSearch2.Image")));
			this.btnClearSearch2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnClearSearch2.Location = new System.Drawing.Point(48, 48);
			this.btnClearSearch2.Name = "btnClearSearch2";
			this.btnClearSearch2.Size = new System.Drawing.Size(120, 88);
			this.btnClearSearch2.TabIndex = 69;
			this.btnClearSearch2.Text = "Search";
			this.btnClearSearch2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.btnClearSearch2, "Search for all of the devices registered in this mux.");
			this.btnClearSearch2.Click += new System.EventHandler(this.btnClearSearch2_Click);
			// 
			// btnClearNext2
			// 
			this.btnClearNext2.BackColor = System.Drawing.Color.Transparent;
			this.btnClearNext2.Location = new System.Drawing.Point(120, 144);
			this.btnClearNext2.Name = "btnClearNext2";
			this.btnClearNext2.Size = new System.Drawing.Size(75, 32);
			this.btnClearNext2.TabIndex = 68;
			this.btnClearNext2.Text = "Select All";
			this.toolTip1.SetToolTip(this.btnClearNext2, "Select all transmitters in the list");
			this.btnClearNext2.Click += new System.EventHandler(this.btnClearNext2_Click);
			// 
			// lblSelectedMux2
			// 
			this.lblSelectedMux2.BackColor = System.Drawing.Color.Transparent;
			this.lblSelectedMux2.ForeColor = System.Drawing.Color.Red;
			this.lblSelectedMux2.Location = new System.Drawing.Point(32, 296);
			this.lblSelectedMux2.Name = "lblSelectedMux2";
			this.lblSelectedMux2.Size = new System.Drawing.Size(408, 16);
			this.lblSelectedMux2.TabIndex = 67;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(32, 280);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(128, 16);
			this.label13.TabIndex = 66;
			this.label13.Text = "Selected Device:";
			// 
			// btnClearStop2
			// 
			this.btnClearStop2.BackColor = System.Drawing.Color.Transparent;
			this.btnClearStop2.Location = new System.Drawing.Point(120, 184);
			this.btnClearStop2.Name = "btnClearStop2";
			this.btnClearStop2.Size = new System.Drawing.Size(75, 32);
			this.btnClearStop2.TabIndex = 65;
			this.btnClearStop2.Text = "Pause";
			this.toolTip1.SetToolTip(this.btnClearStop2, "Pause/Continue the search");
			this.btnClearStop2.Click += new System.EventHandler(this.btnClearStop2_Click);
			// 
			// btnCancelClear2
			// 
			this.btnCancelClear2.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelClear2.Location = new System.Drawing.Point(32, 184);
			this.btnCancelClear2.Name = "btnCancelClear2";
			this.btnCancelClear2.Size = new System.Drawing.Size(75, 32);
			this.btnCancelClear2.TabIndex = 64;
			this.btnCancelClear2.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancelClear2, "Return to the Main Menu");
			this.btnCancelClear2.Click += new System.EventHandler(this.btnCancelClear2_Click);
			// 
			// btnClearBack2
			// 
			this.btnClearBack2.BackColor = System.Drawing.Color.Transparent;
			this.btnClearBack2.Location = new System.Drawing.Point(32, 144);
			this.btnClearBack2.Name = "btnClearBack2";
			this.btnClearBack2.Size = new System.Drawing.Size(75, 32);
			this.btnClearBack2.TabIndex = 63;
			this.btnClearBack2.Text = "<<Back";
			this.btnClearBack2.Click += new System.EventHandler(this.btnClearBack2_Click);
			// 
			// btnClearTransmitter1
			// 
			this.btnClearTransmitter1.BackColor = System.Drawing.Color.Transparent;
			this.btnClearTransmitter1.Location = new System.Drawing.Point(120, 224);
			this.btnClearTransmitter1.Name = "btnClearTransmitter1";
			this.btnClearTransmitter1.Size = new System.Drawing.Size(75, 32);
			this.btnClearTransmitter1.TabIndex = 62;
			this.btnClearTransmitter1.Text = "Clear Transmitter";
			this.toolTip1.SetToolTip(this.btnClearTransmitter1, "Clear individual transmitters");
			this.btnClearTransmitter1.Click += new System.EventHandler(this.btnClearTransmitter1_Click);
			// 
			// btnClearChannel1
			// 
			this.btnClearChannel1.BackColor = System.Drawing.Color.Transparent;
			this.btnClearChannel1.Location = new System.Drawing.Point(32, 224);
			this.btnClearChannel1.Name = "btnClearChannel1";
			this.btnClearChannel1.Size = new System.Drawing.Size(75, 32);
			this.btnClearChannel1.TabIndex = 61;
			this.btnClearChannel1.Text = "Clear Channels";
			this.toolTip1.SetToolTip(this.btnClearChannel1, "Clear all checked channel registrations");
			this.btnClearChannel1.Click += new System.EventHandler(this.btnClearChannel1_Click);
			// 
			// lblClearMessage2
			// 
			this.lblClearMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblClearMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblClearMessage2.Location = new System.Drawing.Point(248, 56);
			this.lblClearMessage2.Name = "lblClearMessage2";
			this.lblClearMessage2.Size = new System.Drawing.Size(224, 120);
			this.lblClearMessage2.TabIndex = 60;
			this.lblClearMessage2.Text = "Click on the Search button to search for all of the available devices on this mux" +
				".";
			// 
			// pnlClearProgress2
			// 
			this.pnlClearProgress2.BackColor = System.Drawing.Color.Transparent;
			this.pnlClearProgress2.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.lblClearProgress2,
																							 this.pgbClear2,
																							 this.lblClearProgressComplete2});
			this.pnlClearProgress2.Location = new System.Drawing.Point(272, 184);
			this.pnlClearProgress2.Name = "pnlClearProgress2";
			this.pnlClearProgress2.Size = new System.Drawing.Size(208, 56);
			this.pnlClearProgress2.TabIndex = 59;
			// 
			// lblClearProgress2
			// 
			this.lblClearProgress2.BackColor = System.Drawing.Color.Transparent;
			this.lblClearProgress2.Location = new System.Drawing.Point(8, 8);
			this.lblClearProgress2.Name = "lblClearProgress2";
			this.lblClearProgress2.Size = new System.Drawing.Size(192, 16);
			this.lblClearProgress2.TabIndex = 47;
			this.lblClearProgress2.Text = "Progress";
			this.lblClearProgress2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbClear2
			// 
			this.pgbClear2.Location = new System.Drawing.Point(8, 24);
			this.pgbClear2.Name = "pgbClear2";
			this.pgbClear2.Size = new System.Drawing.Size(192, 16);
			this.pgbClear2.TabIndex = 46;
			// 
			// lblClearProgressComplete2
			// 
			this.lblClearProgressComplete2.BackColor = System.Drawing.Color.Transparent;
			this.lblClearProgressComplete2.Location = new System.Drawing.Point(8, 40);
			this.lblClearProgressComplete2.Name = "lblClearProgressComplete2";
			this.lblClearProgressComplete2.Size = new System.Drawing.Size(192, 16);
			this.lblClearProgressComplete2.TabIndex = 48;
			this.lblClearProgressComplete2.Text = "% Complete";
			this.lblClearProgressComplete2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.Blue;
			this.label11.Location = new System.Drawing.Point(32, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(448, 23);
			this.label11.TabIndex = 58;
			this.label11.Text = "Remove Channel Registrations - Step 3 of 3";
			// 
			// lsvTransmitters
			// 
			this.lsvTransmitters.CheckBoxes = true;
			this.lsvTransmitters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader1,
																							  this.columnHeader2,
																							  this.columnHeader4});
			this.lsvTransmitters.Location = new System.Drawing.Point(32, 56);
			this.lsvTransmitters.Name = "lsvTransmitters";
			this.lsvTransmitters.Size = new System.Drawing.Size(208, 80);
			this.lsvTransmitters.TabIndex = 57;
			this.lsvTransmitters.View = System.Windows.Forms.View.Details;
			this.lsvTransmitters.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvTransmitters_ColumnClick);
			this.lsvTransmitters.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvTransmitters_ItemCheck);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Addr";
			this.columnHeader1.Width = 40;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Chan";
			this.columnHeader2.Width = 40;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Trans ID";
			this.columnHeader4.Width = 123;
			// 
			// tbcBackupWizard
			// 
			this.tbcBackupWizard.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.tabBackupMuxes});
			this.tbcBackupWizard.Location = new System.Drawing.Point(696, 360
				);
			this.tbcBackupWizard.Name = "tbcBackupWizard";
			this.tbcBackupWizard.SelectedIndex = 0;
			this.tbcBackupWizard.Size = new System.Drawing.Size(464, 330);
			this.tbcBackupWizard.TabIndex = 27;
			this.tbcBackupWizard.Visible = false;
			// 
			// tabBackupMuxes
			// 
			this.tabBackupMuxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabBackupMuxes.BackgroundImage")));
			this.tabBackupMuxes.Location = new System.Drawing.Point(4, 22);
			this.tabBackupMuxes.Name = "tabBackupMuxes";
			this.tabBackupMuxes.Size = new System.Drawing.Size(456, 304);
			this.tabBackupMuxes.TabIndex = 0;
			this.tabBackupMuxes.Text = "Backup Muxes";
			// 
			// pnlBackup2
			// 
			this.pnlBackup2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBackup2.BackgroundImage")));
			this.pnlBackup2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnBackupPrint,
																					 this.lsvBackup1,
																					 this.pnlBackupProgress1,
																					 this.pnlBackupInfo2,
																					 this.lsvBackup2,
																					 this.btnBackup2,
																					 this.btnBackupNext2,
																					 this.btnBackupBack2,
																					 this.lblBackupMessage2,
																					 this.btnBackupStop2,
																					 this.btnBackupCancel2,
																					 this.lblBackupPanelStep2});
			this.pnlBackup2.Location = new System.Drawing.Point(1304, 8);
			this.pnlBackup2.Name = "pnlBackup2";
			this.pnlBackup2.Size = new System.Drawing.Size(488, 320);
			this.pnlBackup2.TabIndex = 32;
			this.pnlBackup2.Visible = false;
			// 
			// btnBackupPrint
			// 
			this.btnBackupPrint.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupPrint.Location = new System.Drawing.Point(200, 184);
			this.btnBackupPrint.Name = "btnBackupPrint";
			this.btnBackupPrint.Size = new System.Drawing.Size(75, 32);
			this.btnBackupPrint.TabIndex = 59;
			this.btnBackupPrint.Text = "Print";
			this.btnBackupPrint.Click += new System.EventHandler(this.btnBackupPrint_Click);
			// 
			// lsvBackup1
			// 
			this.lsvBackup1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader19,
																						 this.columnHeader20,
																						 this.columnHeader22});
			this.lsvBackup1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvBackup1.Location = new System.Drawing.Point(32, 56);
			this.lsvBackup1.MultiSelect = false;
			this.lsvBackup1.Name = "lsvBackup1";
			this.lsvBackup1.Size = new System.Drawing.Size(240, 80);
			this.lsvBackup1.TabIndex = 58;
			this.lsvBackup1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "Addr";
			this.columnHeader19.Width = 40;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Chan";
			this.columnHeader20.Width = 40;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Trans ID";
			this.columnHeader22.Width = 156;
			// 
			// pnlBackupProgress1
			// 
			this.pnlBackupProgress1.BackColor = System.Drawing.Color.Transparent;
			this.pnlBackupProgress1.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.lblBackupProgress,
																							 this.lblProgress,
																							 this.pgbBackup});
			this.pnlBackupProgress1.Location = new System.Drawing.Point(272, 184);
			this.pnlBackupProgress1.Name = "pnlBackupProgress1";
			this.pnlBackupProgress1.Size = new System.Drawing.Size(208, 56);
			this.pnlBackupProgress1.TabIndex = 57;
			// 
			// lblBackupProgress
			// 
			this.lblBackupProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupProgress.Location = new System.Drawing.Point(8, 40);
			this.lblBackupProgress.Name = "lblBackupProgress";
			this.lblBackupProgress.Size = new System.Drawing.Size(192, 16);
			this.lblBackupProgress.TabIndex = 45;
			this.lblBackupProgress.Text = "% Complete";
			this.lblBackupProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblProgress
			// 
			this.lblProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblProgress.Location = new System.Drawing.Point(8, 8);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(192, 16);
			this.lblProgress.TabIndex = 44;
			this.lblProgress.Text = "Progress";
			this.lblProgress.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbBackup
			// 
			this.pgbBackup.Location = new System.Drawing.Point(8, 24);
			this.pgbBackup.Name = "pgbBackup";
			this.pgbBackup.Size = new System.Drawing.Size(192, 16);
			this.pgbBackup.TabIndex = 43;
			// 
			// pnlBackupInfo2
			// 
			this.pnlBackupInfo2.BackColor = System.Drawing.Color.Transparent;
			this.pnlBackupInfo2.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblBackupLocation,
																						 this.label15,
																						 this.label16,
																						 this.lblBackupDevice,
																						 this.lblBackupFile,
																						 this.label17});
			this.pnlBackupInfo2.Location = new System.Drawing.Point(32, 216);
			this.pnlBackupInfo2.Name = "pnlBackupInfo2";
			this.pnlBackupInfo2.Size = new System.Drawing.Size(432, 104);
			this.pnlBackupInfo2.TabIndex = 56;
			// 
			// lblBackupLocation
			// 
			this.lblBackupLocation.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupLocation.ForeColor = System.Drawing.Color.Red;
			this.lblBackupLocation.Location = new System.Drawing.Point(0, 24);
			this.lblBackupLocation.Name = "lblBackupLocation";
			this.lblBackupLocation.Size = new System.Drawing.Size(416, 16);
			this.lblBackupLocation.TabIndex = 51;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(0, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(100, 16);
			this.label15.TabIndex = 50;
			this.label15.Text = "Location:";
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(0, 72);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(100, 16);
			this.label16.TabIndex = 49;
			this.label16.Text = "Device:";
			// 
			// lblBackupDevice
			// 
			this.lblBackupDevice.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupDevice.ForeColor = System.Drawing.Color.Red;
			this.lblBackupDevice.Location = new System.Drawing.Point(0, 88);
			this.lblBackupDevice.Name = "lblBackupDevice";
			this.lblBackupDevice.Size = new System.Drawing.Size(424, 16);
			this.lblBackupDevice.TabIndex = 47;
			// 
			// lblBackupFile
			// 
			this.lblBackupFile.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupFile.ForeColor = System.Drawing.Color.Red;
			this.lblBackupFile.Location = new System.Drawing.Point(0, 56);
			this.lblBackupFile.Name = "lblBackupFile";
			this.lblBackupFile.Size = new System.Drawing.Size(424, 16);
			this.lblBackupFile.TabIndex = 46;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(0, 40);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(100, 16);
			this.label17.TabIndex = 48;
			this.label17.Text = "File:";
			// 
			// lsvBackup2
			// 
			this.lsvBackup2.CheckBoxes = true;
			this.lsvBackup2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader5,
																						 this.columnHeader6,
																						 this.columnHeader15,
																						 this.columnHeader16});
			this.lsvBackup2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvBackup2.Location = new System.Drawing.Point(32, 56);
			this.lsvBackup2.Name = "lsvBackup2";
			this.lsvBackup2.Size = new System.Drawing.Size(240, 80);
			this.lsvBackup2.TabIndex = 55;
			this.lsvBackup2.View = System.Windows.Forms.View.Details;
			this.lsvBackup2.SelectedIndexChanged += new System.EventHandler(this.lsvBackup2_SelectedIndexChanged);
			this.lsvBackup2.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvBackup2_ItemCheck);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Addr";
			this.columnHeader5.Width = 34;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Device Type";
			this.columnHeader6.Width = 89;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Serial Num";
			this.columnHeader15.Width = 65;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Version";
			this.columnHeader16.Width = 48;
			// 
			// btnBackup2
			// 
			this.btnBackup2.BackColor = System.Drawing.Color.Transparent;
			this.btnBackup2.Location = new System.Drawing.Point(200, 144);
			this.btnBackup2.Name = "btnBackup2";
			this.btnBackup2.Size = new System.Drawing.Size(75, 32);
			this.btnBackup2.TabIndex = 54;
			this.btnBackup2.Text = "Backup";
			this.btnBackup2.Click += new System.EventHandler(this.btnBackup2_Click);
			// 
			// btnBackupNext2
			// 
			this.btnBackupNext2.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupNext2.Location = new System.Drawing.Point(120, 144);
			this.btnBackupNext2.Name = "btnBackupNext2";
			this.btnBackupNext2.Size = new System.Drawing.Size(75, 32);
			this.btnBackupNext2.TabIndex = 51;
			this.btnBackupNext2.Text = "Next>>";
			this.btnBackupNext2.Click += new System.EventHandler(this.btnBackupNext2_Click);
			// 
			// btnBackupBack2
			// 
			this.btnBackupBack2.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupBack2.Location = new System.Drawing.Point(32, 144);
			this.btnBackupBack2.Name = "btnBackupBack2";
			this.btnBackupBack2.Size = new System.Drawing.Size(75, 32);
			this.btnBackupBack2.TabIndex = 50;
			this.btnBackupBack2.Text = "<<Back";
			this.btnBackupBack2.Click += new System.EventHandler(this.btnBackupBack2_Click);
			// 
			// lblBackupMessage2
			// 
			this.lblBackupMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackupMessage2.Location = new System.Drawing.Point(280, 56);
			this.lblBackupMessage2.Name = "lblBackupMessage2";
			this.lblBackupMessage2.Size = new System.Drawing.Size(192, 128);
			this.lblBackupMessage2.TabIndex = 42;
			this.lblBackupMessage2.Text = "Searching for Muxes.";
			// 
			// btnBackupStop2
			// 
			this.btnBackupStop2.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupStop2.Location = new System.Drawing.Point(120, 184);
			this.btnBackupStop2.Name = "btnBackupStop2";
			this.btnBackupStop2.Size = new System.Drawing.Size(75, 32);
			this.btnBackupStop2.TabIndex = 41;
			this.btnBackupStop2.Text = "Stop";
			this.btnBackupStop2.Click += new System.EventHandler(this.btnBackupStop2_Click);
			// 
			// btnBackupCancel2
			// 
			this.btnBackupCancel2.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupCancel2.Location = new System.Drawing.Point(32, 184);
			this.btnBackupCancel2.Name = "btnBackupCancel2";
			this.btnBackupCancel2.Size = new System.Drawing.Size(75, 32);
			this.btnBackupCancel2.TabIndex = 40;
			this.btnBackupCancel2.Text = "Return to Main Menu";
			this.btnBackupCancel2.Click += new System.EventHandler(this.btnBackupCancel2_Click);
			// 
			// lblBackupPanelStep2
			// 
			this.lblBackupPanelStep2.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupPanelStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackupPanelStep2.ForeColor = System.Drawing.Color.Blue;
			this.lblBackupPanelStep2.Location = new System.Drawing.Point(32, 24);
			this.lblBackupPanelStep2.Name = "lblBackupPanelStep2";
			this.lblBackupPanelStep2.Size = new System.Drawing.Size(248, 23);
			this.lblBackupPanelStep2.TabIndex = 38;
			this.lblBackupPanelStep2.Text = "Backup All Muxes";
			// 
			// tabDiagnostics
			// 
			this.tabDiagnostics.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.tabDiagnostics1});
			this.tabDiagnostics.Location = new System.Drawing.Point(696, 8);
			this.tabDiagnostics.Name = "tabDiagnostics";
			this.tabDiagnostics.SelectedIndex = 0;
			this.tabDiagnostics.Size = new System.Drawing.Size(464, 330);
			this.tabDiagnostics.TabIndex = 28;
			this.tabDiagnostics.Visible = false;
			// 
			// tabDiagnostics1
			// 
			this.tabDiagnostics1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabDiagnostics1.BackgroundImage")));
			this.tabDiagnostics1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.groupBox1,
																						   this.lsvDiagnostics,
																						   this.btnClearTest,
																						   this.label14,
																						   this.btnDiagSearch,
																						   this.btnCancelDiagnostics,
																						   this.btnCheckSingle,
																						   this.btnStop,
																						   this.btnClearWindow,
																						   this.lblDiagnosticsMessage});
			this.tabDiagnostics1.Location = new System.Drawing.Point(4, 22);
			this.tabDiagnostics1.Name = "tabDiagnostics1";
			this.tabDiagnostics1.Size = new System.Drawing.Size(456, 304);
			this.tabDiagnostics1.TabIndex = 0;
			this.tabDiagnostics1.Text = "Diagnostics";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblAddress,
																					this.lblWait,
																					this.label1,
																					this.nudAddress,
																					this.lblChannel,
																					this.nudChannel,
																					this.txtWaitTime,
																					this.btnChkConn});
			this.groupBox1.Location = new System.Drawing.Point(168, 208);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 56);
			this.groupBox1.TabIndex = 26;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection";
			// 
			// lsvDiagnostics
			// 
			this.lsvDiagnostics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader11,
																							 this.columnHeader12});
			this.lsvDiagnostics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvDiagnostics.Location = new System.Drawing.Point(40, 56);
			this.lsvDiagnostics.MultiSelect = false;
			this.lsvDiagnostics.Name = "lsvDiagnostics";
			this.lsvDiagnostics.Size = new System.Drawing.Size(232, 96);
			this.lsvDiagnostics.TabIndex = 25;
			this.lsvDiagnostics.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Add";
			this.columnHeader11.Width = 32;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Status";
			this.columnHeader12.Width = 196;
			// 
			// btnClearTest
			// 
			this.btnClearTest.BackColor = System.Drawing.Color.Transparent;
			this.btnClearTest.Location = new System.Drawing.Point(64, 288);
			this.btnClearTest.Name = "btnClearTest";
			this.btnClearTest.Size = new System.Drawing.Size(75, 32);
			this.btnClearTest.TabIndex = 24;
			this.btnClearTest.Text = "Clear Transmitter";
			this.btnClearTest.Visible = false;
			this.btnClearTest.Click += new System.EventHandler(this.btnClearTest_Click);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.Blue;
			this.label14.Location = new System.Drawing.Point(40, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(160, 24);
			this.label14.TabIndex = 22;
			this.label14.Text = "Diagnostics";
			// 
			// btnDiagSearch
			// 
			this.btnDiagSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnDiagSearch.Location = new System.Drawing.Point(64, 168);
			this.btnDiagSearch.Name = "btnDiagSearch";
			this.btnDiagSearch.Size = new System.Drawing.Size(75, 32);
			this.btnDiagSearch.TabIndex = 21;
			this.btnDiagSearch.Text = "Search for Muxes";
			this.toolTip1.SetToolTip(this.btnDiagSearch, "Search all addresses for wireless muxes");
			this.btnDiagSearch.Click += new System.EventHandler(this.btnDiagSearch_Click);
			// 
			// btnCancelDiagnostics
			// 
			this.btnCancelDiagnostics.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelDiagnostics.Location = new System.Drawing.Point(64, 224);
			this.btnCancelDiagnostics.Name = "btnCancelDiagnostics";
			this.btnCancelDiagnostics.Size = new System.Drawing.Size(75, 32);
			this.btnCancelDiagnostics.TabIndex = 20;
			this.btnCancelDiagnostics.Text = "Return to Main Menu";
			this.toolTip1.SetToolTip(this.btnCancelDiagnostics, "Exit diagnostics and return to the main menu");
			this.btnCancelDiagnostics.Click += new System.EventHandler(this.btnCancelDiagnostics_Click);
			// 
			// lblDiagnosticsMessage
			// 
			this.lblDiagnosticsMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblDiagnosticsMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDiagnosticsMessage.Location = new System.Drawing.Point(280, 56);
			this.lblDiagnosticsMessage.Name = "lblDiagnosticsMessage";
			this.lblDiagnosticsMessage.Size = new System.Drawing.Size(192, 144);
			this.lblDiagnosticsMessage.TabIndex = 23;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(470, 67);
			this.pictureBox1.TabIndex = NUM_ADDRESSES;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// pnlBackup1
			// 
			this.pnlBackup1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBackup1.BackgroundImage")));
			this.pnlBackup1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnBackupBack1,
																					 this.btnBackupCancel1,
																					 this.btnBackupNext1,
																					 this.lblBackupMessage11,
																					 this.btnBeginBackup,
																					 this.lblBackupPanelStep1});
			this.pnlBackup1.Location = new System.Drawing.Point(1344, 8);
			this.pnlBackup1.Name = "pnlBackup1";
			this.pnlBackup1.Size = new System.Drawing.Size(472, 304);
			this.pnlBackup1.TabIndex = 33;
			this.pnlBackup1.Visible = false;
			// 
			// btnBackupBack1
			// 
			this.btnBackupBack1.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupBack1.Location = new System.Drawing.Point(32, 144);
			this.btnBackupBack1.Name = "btnBackupBack1";
			this.btnBackupBack1.Size = new System.Drawing.Size(75, 32);
			this.btnBackupBack1.TabIndex = 43;
			this.btnBackupBack1.Text = "<<Back";
			this.btnBackupBack1.Click += new System.EventHandler(this.btnBackupBack1_Click);
			// 
			// btnBackupCancel1
			// 
			this.btnBackupCancel1.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupCancel1.Location = new System.Drawing.Point(32, 184);
			this.btnBackupCancel1.Name = "btnBackupCancel1";
			this.btnBackupCancel1.Size = new System.Drawing.Size(75, 32);
			this.btnBackupCancel1.TabIndex = 42;
			this.btnBackupCancel1.Text = "Return to Main Menu";
			this.btnBackupCancel1.Click += new System.EventHandler(this.btnBackupCancel1_Click);
			// 
			// btnBackupNext1
			// 
			this.btnBackupNext1.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupNext1.Location = new System.Drawing.Point(120, 144);
			this.btnBackupNext1.Name = "btnBackupNext1";
			this.btnBackupNext1.Size = new System.Drawing.Size(75, 32);
			this.btnBackupNext1.TabIndex = 41;
			this.btnBackupNext1.Text = "Next>>";
			this.btnBackupNext1.Click += new System.EventHandler(this.btnBackupNext1_Click);
			// 
			// lblBackupMessage11
			// 
			this.lblBackupMessage11.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupMessage11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackupMessage11.Location = new System.Drawing.Point(208, 64);
			this.lblBackupMessage11.Name = "lblBackupMessage11";
			this.lblBackupMessage11.Size = new System.Drawing.Size(248, 112);
			this.lblBackupMessage11.TabIndex = 40;
			this.lblBackupMessage11.Text = "It is recommended that you backup any mux before you restore to it.  Click the Be" +
				"gin Backup button if you have not backed up this mux.";
			// 
			// btnBeginBackup
			// 
			this.btnBeginBackup.BackColor = System.Drawing.Color.Transparent;
			this.btnBeginBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBeginBackup.Image = ((System.Drawing.Image)(resources.GetObject("btnBeginBackup.Image")));
			this.btnBeginBackup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnBeginBackup.Location = new System.Drawing.Point(48, 48);
			this.btnBeginBackup.Name = "btnBeginBackup";
			this.btnBeginBackup.Size = new System.Drawing.Size(120, 88);
			this.btnBeginBackup.TabIndex = GMSN_LENGTH;
			this.btnBeginBackup.Text = "Begin Backup";
			this.btnBeginBackup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnBeginBackup.Click += new System.EventHandler(this.btnBeginBackup_Click);
			// 
			// lblBackupPanelStep1
			// 
			this.lblBackupPanelStep1.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupPanelStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackupPanelStep1.ForeColor = System.Drawing.Color.Blue;
			this.lblBackupPanelStep1.Location = new System.Drawing.Point(32, 24);
			this.lblBackupPanelStep1.Name = "lblBackupPanelStep1";
			this.lblBackupPanelStep1.Size = new System.Drawing.Size(336, 23);
			this.lblBackupPanelStep1.TabIndex = 38;
			this.lblBackupPanelStep1.Text = "Backup All Muxes";
			// 
			// btnAddTransmitter
			// 
			this.btnAddTransmitter.BackColor = System.Drawing.Color.Transparent;
			this.btnAddTransmitter.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTransmitter.Image")));
			this.btnAddTransmitter.Location = new System.Drawing.Point(136, 280);
			this.btnAddTransmitter.Name = "btnAddTransmitter";
			this.btnAddTransmitter.Size = new System.Drawing.Size(88, 72);
			this.btnAddTransmitter.TabIndex = 43;
			this.btnAddTransmitter.TabStop = false;
			this.toolTip1.SetToolTip(this.btnAddTransmitter, "Add Channel Registrations");
			this.btnAddTransmitter.Click += new System.EventHandler(this.btnAddTransmitter_Click);
			this.btnAddTransmitter.MouseEnter += new System.EventHandler(this.btnAddTransmitter_MouseEnter);
			this.btnAddTransmitter.MouseLeave += new System.EventHandler(this.btnAddTransmitter_MouseLeave);
			// 
			// btnExitRX900
			// 
			this.btnExitRX900.BackColor = System.Drawing.Color.Transparent;
			this.btnExitRX900.Image = ((System.Drawing.Image)(resources.GetObject("btnExitRX900.Image")));
			this.btnExitRX900.Location = new System.Drawing.Point(544, 112);
			this.btnExitRX900.Name = "btnExitRX900";
			this.btnExitRX900.Size = new System.Drawing.Size(88, 72);
			this.btnExitRX900.TabIndex = 45;
			this.btnExitRX900.TabStop = false;
			this.toolTip1.SetToolTip(this.btnExitRX900, "Exit Utility");
			this.btnExitRX900.Click += new System.EventHandler(this.btnExitRX900_Click);
			this.btnExitRX900.MouseEnter += new System.EventHandler(this.btnExitRX900_MouseEnter);
			this.btnExitRX900.MouseLeave += new System.EventHandler(this.btnExitRX900_MouseLeave);
			// 
			// pnlMainMenu
			// 
			this.pnlMainMenu.BackColor = System.Drawing.Color.Silver;
			this.pnlMainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainMenu.BackgroundImage")));
			this.pnlMainMenu.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.pictureBox7,
																					   this.pictureBox6,
																					   this.pictureBox5,
																					   this.pictureBox4,
																					   this.pictureBox3,
																					   this.pictureBox2,
																					   this.btnAddTransmitter,
																					   this.btnClearDevices,
																					   this.btnDiagnostics,
																					   this.btnExitRX900,
																					   this.btnWriteAllDevices,
																					   this.btnReadDevices,
																					   this.picRestore1,
																					   this.picExit1,
																					   this.picAdd1,
																					   this.picRemove1,
																					   this.picDiagnostics1,
																					   this.picBackup1,
																					   this.axMSComm1});
			this.pnlMainMenu.Location = new System.Drawing.Point(0, 0);
			this.pnlMainMenu.Name = "pnlMainMenu";
			this.pnlMainMenu.Size = new System.Drawing.Size(680, 408);
			this.pnlMainMenu.TabIndex = GMSN_LENGTH;
			// 
			// pictureBox7
			// 
			this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(320, 184);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(104, 24);
			this.pictureBox7.TabIndex = 58;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(520, 184);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(104, 24);
			this.pictureBox6.TabIndex = 57;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(120, 352);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(104, 24);
			this.pictureBox5.TabIndex = 56;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(328, 352);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(104, 24);
			this.pictureBox4.TabIndex = 55;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(528, 352);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(112, 24);
			this.pictureBox3.TabIndex = 54;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(112, 184);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(104, 24);
			this.pictureBox2.TabIndex = 53;
			this.pictureBox2.TabStop = false;
			// 
			// btnClearDevices
			// 
			this.btnClearDevices.BackColor = System.Drawing.Color.Transparent;
			this.btnClearDevices.Image = ((System.Drawing.Image)(resources.GetObject("btnClearDevices.Image")));
			this.btnClearDevices.Location = new System.Drawing.Point(352, 280);
			this.btnClearDevices.Name = "btnClearDevices";
			this.btnClearDevices.Size = new System.Drawing.Size(80, 72);
			this.btnClearDevices.TabIndex = 44;
			this.btnClearDevices.TabStop = false;
			this.btnClearDevices.Click += new System.EventHandler(this.btnClearDevices_Click);
			this.btnClearDevices.MouseEnter += new System.EventHandler(this.btnClearDevices_MouseEnter);
			this.btnClearDevices.MouseLeave += new System.EventHandler(this.btnClearDevices_MouseLeave);
			// 
			// btnDiagnostics
			// 
			this.btnDiagnostics.BackColor = System.Drawing.Color.Transparent;
			this.btnDiagnostics.Image = ((System.Drawing.Image)(resources.GetObject("btnDiagnostics.Image")));
			this.btnDiagnostics.Location = new System.Drawing.Point(544, 288);
			this.btnDiagnostics.Name = "btnDiagnostics";
			this.btnDiagnostics.Size = new System.Drawing.Size(80, 64);
			this.btnDiagnostics.TabIndex = 46;
			this.btnDiagnostics.TabStop = false;
			this.btnDiagnostics.Click += new System.EventHandler(this.btnDiagnostics_Click);
			this.btnDiagnostics.MouseEnter += new System.EventHandler(this.btnDiagnostics_MouseEnter);
			this.btnDiagnostics.MouseLeave += new System.EventHandler(this.btnDiagnostics_MouseLeave);
			// 
			// btnWriteAllDevices
			// 
			this.btnWriteAllDevices.BackColor = System.Drawing.Color.Transparent;
			this.btnWriteAllDevices.Image = ((System.Drawing.Image)(resources.GetObject("btnWriteAllDevices.Image")));
			this.btnWriteAllDevices.Location = new System.Drawing.Point(344, 112);
			this.btnWriteAllDevices.Name = "btnWriteAllDevices";
			this.btnWriteAllDevices.Size = new System.Drawing.Size(88, 72);
			this.btnWriteAllDevices.TabIndex = 42;
			this.btnWriteAllDevices.TabStop = false;
			this.btnWriteAllDevices.Click += new System.EventHandler(this.btnWriteAllDevices_Click);
			this.btnWriteAllDevices.MouseEnter += new System.EventHandler(this.btnWriteAllDevices_MouseEnter);
			this.btnWriteAllDevices.MouseLeave += new System.EventHandler(this.btnWriteAllDevices_MouseLeave);
			// 
			// btnReadDevices
			// 
			this.btnReadDevices.BackColor = System.Drawing.Color.Transparent;
			this.btnReadDevices.Image = ((System.Drawing.Image)(resources.GetObject("btnReadDevices.Image")));
			this.btnReadDevices.Location = new System.Drawing.Point(136, 112);
			this.btnReadDevices.Name = "btnReadDevices";
			this.btnReadDevices.Size = new System.Drawing.Size(80, 72);
			this.btnReadDevices.TabIndex = 41;
			this.btnReadDevices.TabStop = false;
			this.btnReadDevices.Click += new System.EventHandler(this.btnReadDevices_Click);
			this.btnReadDevices.MouseEnter += new System.EventHandler(this.btnReadDevices_MouseEnter);
			this.btnReadDevices.MouseLeave += new System.EventHandler(this.btnReadDevices_MouseLeave);
			// 
			// picRestore1
			// 
			this.picRestore1.BackColor = System.Drawing.Color.Transparent;
			this.picRestore1.Image = ((System.Drawing.Image)(resources.GetObject("picRestore1.Image")));
			this.picRestore1.Location = new System.Drawing.Point(344, 112);
			this.picRestore1.Name = "picRestore1";
			this.picRestore1.Size = new System.Drawing.Size(80, 72);
			this.picRestore1.TabIndex = 52;
			this.picRestore1.TabStop = false;
			// 
			// picExit1
			// 
			this.picExit1.BackColor = System.Drawing.Color.Transparent;
			this.picExit1.Image = ((System.Drawing.Image)(resources.GetObject("picExit1.Image")));
			this.picExit1.Location = new System.Drawing.Point(544, 112);
			this.picExit1.Name = "picExit1";
			this.picExit1.Size = new System.Drawing.Size(80, 72);
			this.picExit1.TabIndex = 51;
			this.picExit1.TabStop = false;
			// 
			// picAdd1
			// 
			this.picAdd1.BackColor = System.Drawing.Color.Transparent;
			this.picAdd1.Image = ((System.Drawing.Image)(resources.GetObject("picAdd1.Image")));
			this.picAdd1.Location = new System.Drawing.Point(144, 280);
			this.picAdd1.Name = "picAdd1";
			this.picAdd1.Size = new System.Drawing.Size(80, 72);
			this.picAdd1.TabIndex = 50;
			this.picAdd1.TabStop = false;
			// 
			// picRemove1
			// 
			this.picRemove1.BackColor = System.Drawing.Color.Transparent;
			this.picRemove1.Image = ((System.Drawing.Image)(resources.GetObject("picRemove1.Image")));
			this.picRemove1.Location = new System.Drawing.Point(352, 280);
			this.picRemove1.Name = "picRemove1";
			this.picRemove1.Size = new System.Drawing.Size(80, 72);
			this.picRemove1.TabIndex = 49;
			this.picRemove1.TabStop = false;
			// 
			// picDiagnostics1
			// 
			this.picDiagnostics1.BackColor = System.Drawing.Color.Transparent;
			this.picDiagnostics1.Image = ((System.Drawing.Image)(resources.GetObject("picDiagnostics1.Image")));
			this.picDiagnostics1.Location = new System.Drawing.Point(544, 288);
			this.picDiagnostics1.Name = "picDiagnostics1";
			this.picDiagnostics1.Size = new System.Drawing.Size(80, 64);
			this.picDiagnostics1.TabIndex = 48;
			this.picDiagnostics1.TabStop = false;
			this.picDiagnostics1.Visible = false;
			// 
			// picBackup1
			// 
			this.picBackup1.BackColor = System.Drawing.Color.Transparent;
			this.picBackup1.Image = ((System.Drawing.Image)(resources.GetObject("picBackup1.Image")));
			this.picBackup1.Location = new System.Drawing.Point(136, 112);
			this.picBackup1.Name = "picBackup1";
			this.picBackup1.Size = new System.Drawing.Size(80, 64);
			this.picBackup1.TabIndex = 47;
			this.picBackup1.TabStop = false;
			// 
			// axMSComm1
			// 
			this.axMSComm1.ContainingControl = this;
			this.axMSComm1.Enabled = true;
			this.axMSComm1.Location = new System.Drawing.Point(8, 280);
			this.axMSComm1.Name = "axMSComm1";
			this.axMSComm1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMSComm1.OcxState")));
			this.axMSComm1.Size = new System.Drawing.Size(38, 38);
			this.axMSComm1.TabIndex = 40;
			// 
			// tbcAddWizard
			// 
			this.tbcAddWizard.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.tabAddTrans1,
																					   this.tabAddTrans2,
																					   this.tabAddTrans3});
			this.tbcAddWizard.Location = new System.Drawing.Point(920, 112);
			this.tbcAddWizard.Name = "tbcAddWizard";
			this.tbcAddWizard.SelectedIndex = 0;
			this.tbcAddWizard.Size = new System.Drawing.Size(464, 312);
			this.tbcAddWizard.TabIndex = 40;
			this.tbcAddWizard.Visible = false;
			this.tbcAddWizard.SelectedIndexChanged += new System.EventHandler(this.tbcAddWizard_SelectedIndexChanged);
			// 
			// tabAddTrans1
			// 
			this.tabAddTrans1.BackColor = System.Drawing.SystemColors.Control;
			this.tabAddTrans1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAddTrans1.BackgroundImage")));
			this.tabAddTrans1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.pnlAddProgress1,
																						this.lblAddMessage1,
																						this.btnAddNext1,
																						this.lsvAddTransmitter,
																						this.btnAddStopSearch1,
																						this.btnAddCancel1,
																						this.label24});
			this.tabAddTrans1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tabAddTrans1.Location = new System.Drawing.Point(4, 22);
			this.tabAddTrans1.Name = "tabAddTrans1";
			this.tabAddTrans1.Size = new System.Drawing.Size(456, 286);
			this.tabAddTrans1.TabIndex = 0;
			this.tabAddTrans1.Text = "Select Mux";
			// 
			// pnlAddProgress1
			// 
			this.pnlAddProgress1.BackColor = System.Drawing.Color.Transparent;
			this.pnlAddProgress1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.lblAddProgress1,
																						  this.pgbAdd1,
																						  this.lblAddProgressComplete1});
			this.pnlAddProgress1.Location = new System.Drawing.Point(272, 184);
			this.pnlAddProgress1.Name = "pnlAddProgress1";
			this.pnlAddProgress1.Size = new System.Drawing.Size(208, 56);
			this.pnlAddProgress1.TabIndex = 66;
			// 
			// lblAddProgress1
			// 
			this.lblAddProgress1.BackColor = System.Drawing.Color.Transparent;
			this.lblAddProgress1.Location = new System.Drawing.Point(8, 8);
			this.lblAddProgress1.Name = "lblAddProgress1";
			this.lblAddProgress1.Size = new System.Drawing.Size(192, 16);
			this.lblAddProgress1.TabIndex = 47;
			this.lblAddProgress1.Text = "Progress";
			this.lblAddProgress1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pgbAdd1
			// 
			this.pgbAdd1.Location = new System.Drawing.Point(8, 24);
			this.pgbAdd1.Name = "pgbAdd1";
			this.pgbAdd1.Size = new System.Drawing.Size(192, 16);
			this.pgbAdd1.TabIndex = 46;
			// 
			// lblAddProgressComplete1
			// 
			this.lblAddProgressComplete1.Location = new System.Drawing.Point(8, 40);
			this.lblAddProgressComplete1.Name = "lblAddProgressComplete1";
			this.lblAddProgressComplete1.Size = new System.Drawing.Size(192, 16);
			this.lblAddProgressComplete1.TabIndex = 48;
			this.lblAddProgressComplete1.Text = "% Complete";
			this.lblAddProgressComplete1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAddMessage1
			// 
			this.lblAddMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblAddMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAddMessage1.Location = new System.Drawing.Point(280, 56);
			this.lblAddMessage1.Name = "lblAddMessage1";
			this.lblAddMessage1.Size = new System.Drawing.Size(192, 120);
			this.lblAddMessage1.TabIndex = 65;
			this.lblAddMessage1.Text = "Please wait for devices to be read.";
			// 
			// btnAddNext1
			// 
			this.btnAddNext1.BackColor = System.Drawing.Color.Transparent;
			this.btnAddNext1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddNext1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddNext1.Location = new System.Drawing.Point(128, 168);
			this.btnAddNext1.Name = "btnAddNext1";
			this.btnAddNext1.Size = new System.Drawing.Size(72, 32);
			this.btnAddNext1.TabIndex = 64;
			this.btnAddNext1.Text = "Next>>";
			this.btnAddNext1.Click += new System.EventHandler(this.btnAddNext1_Click);
			// 
			// lsvAddTransmitter
			// 
			this.lsvAddTransmitter.CheckBoxes = true;
			this.lsvAddTransmitter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeader3,
																								this.columnHeader21,
																								this.columnHeader23,
																								this.columnHeader24});
			this.lsvAddTransmitter.Location = new System.Drawing.Point(32, 56);
			this.lsvAddTransmitter.MultiSelect = false;
			this.lsvAddTransmitter.Name = "lsvAddTransmitter";
			this.lsvAddTransmitter.Size = new System.Drawing.Size(240, 96);
			this.lsvAddTransmitter.TabIndex = 63;
			this.lsvAddTransmitter.View = System.Windows.Forms.View.Details;
			this.lsvAddTransmitter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvAddTransmitter_ItemCheck);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Addr";
			this.columnHeader3.Width = 35;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Device Type";
			this.columnHeader21.Width = 89;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "Serial Num";
			this.columnHeader23.Width = 65;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "Version";
			this.columnHeader24.Width = 47;
			// 
			// btnAddStopSearch1
			// 
			this.btnAddStopSearch1.BackColor = System.Drawing.Color.Transparent;
			this.btnAddStopSearch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddStopSearch1.Location = new System.Drawing.Point(128, 208);
			this.btnAddStopSearch1.Name = "btnAddStopSearch1";
			this.btnAddStopSearch1.Size = new System.Drawing.Size(72, 32);
			this.btnAddStopSearch1.TabIndex = 62;
			this.btnAddStopSearch1.Text = "Stop";
			this.btnAddStopSearch1.Click += new System.EventHandler(this.btnAddStopSearch1_Click);
			// 
			// btnAddCancel1
			// 
			this.btnAddCancel1.BackColor = System.Drawing.Color.Transparent;
			this.btnAddCancel1.Location = new System.Drawing.Point(40, 208);
			this.btnAddCancel1.Name = "btnAddCancel1";
			this.btnAddCancel1.Size = new System.Drawing.Size(75, 32);
			this.btnAddCancel1.TabIndex = 61;
			this.btnAddCancel1.Text = "Return to Main Menu";
			this.btnAddCancel1.Click += new System.EventHandler(this.btnAddCancel1_Click);
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.ForeColor = System.Drawing.Color.Blue;
			this.label24.Location = new System.Drawing.Point(32, 24);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(440, 23);
			this.label24.TabIndex = 60;
			this.label24.Text = "Add Channel Registrations - Step 1 of 3";
			// 
			// tabAddTrans2
			// 
			this.tabAddTrans2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAddTrans2.BackgroundImage")));
			this.tabAddTrans2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.label12});
			this.tabAddTrans2.Location = new System.Drawing.Point(4, 22);
			this.tabAddTrans2.Name = "tabAddTrans2";
			this.tabAddTrans2.Size = new System.Drawing.Size(456, 286);
			this.tabAddTrans2.TabIndex = 1;
			this.tabAddTrans2.Text = "Backup";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.Blue;
			this.label12.Location = new System.Drawing.Point(32, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(440, 23);
			this.label12.TabIndex = 79;
			this.label12.Text = "Add Channel Registrations - Step 2 of 3";
			// 
			// tabAddTrans3
			// 
			this.tabAddTrans3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabAddTrans3.BackgroundImage")));
			this.tabAddTrans3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.label28,
																					   this.txtAddTransChan,
																					   this.btnAddCancel2,
																					   this.btnAddBack2,
																					   this.label26,
																					   this.lblAddDevice,
																					   this.btnAddTransmitterNow,
																					   this.lblAddMessage2,
																					   this.label27,
																					   this.txtAddTransID,
																					   this.label25});
			this.tabAddTrans3.Location = new System.Drawing.Point(4, 22);
			this.tabAddTrans3.Name = "tabAddTrans3";
			this.tabAddTrans3.Size = new System.Drawing.Size(456, 286);
			this.tabAddTrans3.TabIndex = 2;
			this.tabAddTrans3.Text = "Add Channel Reg";
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Location = new System.Drawing.Point(184, 56);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(80, 16);
			this.label28.TabIndex = 85;
			this.label28.Text = "Channel";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAddTransChan
			// 
			this.txtAddTransChan.Location = new System.Drawing.Point(184, 72);
			this.txtAddTransChan.MaxLength = 4;
			this.txtAddTransChan.Name = "txtAddTransChan";
			this.txtAddTransChan.Size = new System.Drawing.Size(40, 20);
			this.txtAddTransChan.TabIndex = 75;
			this.txtAddTransChan.Text = "";
			this.txtAddTransChan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddTransChan_KeyPress);
			// 
			// btnAddCancel2
			// 
			this.btnAddCancel2.BackColor = System.Drawing.Color.Transparent;
			this.btnAddCancel2.Location = new System.Drawing.Point(32, 184);
			this.btnAddCancel2.Name = "btnAddCancel2";
			this.btnAddCancel2.Size = new System.Drawing.Size(75, 32);
			this.btnAddCancel2.TabIndex = 84;
			this.btnAddCancel2.Text = "Return to Main Menu";
			this.btnAddCancel2.Click += new System.EventHandler(this.btnAddCancel2_Click);
			// 
			// btnAddBack2
			// 
			this.btnAddBack2.BackColor = System.Drawing.Color.Transparent;
			this.btnAddBack2.Location = new System.Drawing.Point(32, 144);
			this.btnAddBack2.Name = "btnAddBack2";
			this.btnAddBack2.Size = new System.Drawing.Size(75, 32);
			this.btnAddBack2.TabIndex = 83;
			this.btnAddBack2.Text = "<<Back";
			this.btnAddBack2.Click += new System.EventHandler(this.btnAddBack2_Click);
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(32, 264);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(100, 16);
			this.label26.TabIndex = 82;
			this.label26.Text = "Device:";
			// 
			// lblAddDevice
			// 
			this.lblAddDevice.BackColor = System.Drawing.Color.Transparent;
			this.lblAddDevice.ForeColor = System.Drawing.Color.Red;
			this.lblAddDevice.Location = new System.Drawing.Point(32, 280);
			this.lblAddDevice.Name = "lblAddDevice";
			this.lblAddDevice.Size = new System.Drawing.Size(424, 16);
			this.lblAddDevice.TabIndex = 81;
			// 
			// btnAddTransmitterNow
			// 
			this.btnAddTransmitterNow.BackColor = System.Drawing.Color.Transparent;
			this.btnAddTransmitterNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddTransmitterNow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTransmitterNow.Image")));
			this.btnAddTransmitterNow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnAddTransmitterNow.Location = new System.Drawing.Point(48, 48);
			this.btnAddTransmitterNow.Name = "btnAddTransmitterNow";
			this.btnAddTransmitterNow.Size = new System.Drawing.Size(120, 88);
			this.btnAddTransmitterNow.TabIndex = 77;
			this.btnAddTransmitterNow.Text = "Add Channel";
			this.btnAddTransmitterNow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnAddTransmitterNow.Click += new System.EventHandler(this.btnAddTransmitterNow_Click);
			// 
			// lblAddMessage2
			// 
			this.lblAddMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblAddMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAddMessage2.Location = new System.Drawing.Point(280, 56);
			this.lblAddMessage2.Name = "lblAddMessage2";
			this.lblAddMessage2.Size = new System.Drawing.Size(192, 120);
			this.lblAddMessage2.TabIndex = 80;
			this.lblAddMessage2.Text = "Enter the Channel Number and the 8-digit Transmitter ID of the transmitter to add" +
				", then click on the Add Channel  button.";
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Location = new System.Drawing.Point(184, 96);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 16);
			this.label27.TabIndex = 79;
			this.label27.Text = "Transmitter ID";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAddTransID
			// 
			this.txtAddTransID.Location = new System.Drawing.Point(184, 112);
			this.txtAddTransID.MaxLength = 8;
			this.txtAddTransID.Name = "txtAddTransID";
			this.txtAddTransID.Size = new System.Drawing.Size(64, 20);
			this.txtAddTransID.TabIndex = 76;
			this.txtAddTransID.Text = "";
			this.txtAddTransID.TextChanged += new System.EventHandler(this.txtAddTransID_TextChanged);
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.ForeColor = System.Drawing.Color.Blue;
			this.label25.Location = new System.Drawing.Point(32, 24);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(440, 23);
			this.label25.TabIndex = 78;
			this.label25.Text = "Add Channel Registrations - Step 3 of 3";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dotNetMenuProvider1
			// 
			this.dotNetMenuProvider1.ImageList = this.imageList1;
			this.dotNetMenuProvider1.OwnerForm = this;
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(1546, 394);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tbcAddWizard,
																		  this.pnlMainMenu,
																		  this.pictureBox1,
																		  this.tbcWriteWizard,
																		  this.tbcBackupWizard,
																		  this.tbcClearWizard,
																		  this.pnlBackup2,
																		  this.pnlBackup1,
																		  this.tabDiagnostics});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "frmMain";
			this.Text = "PELDELIN - RX900 Utility";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudChannel)).EndInit();
			this.tbcWriteWizard.ResumeLayout(false);
			this.tabSelectMux.ResumeLayout(false);
			this.pnlRestoreProgress1.ResumeLayout(false);
			this.tabSelectFile.ResumeLayout(false);
			this.tabBackup.ResumeLayout(false);
			this.tabFinish.ResumeLayout(false);
			this.tbcClearWizard.ResumeLayout(false);
			this.tabClearSelectMux.ResumeLayout(false);
			this.pnlClearProgress1.ResumeLayout(false);
			this.tabClearBackup.ResumeLayout(false);
			this.tabClearDevices.ResumeLayout(false);
			this.pnlClearProgress2.ResumeLayout(false);
			this.tbcBackupWizard.ResumeLayout(false);
			this.pnlBackup2.ResumeLayout(false);
			this.pnlBackupProgress1.ResumeLayout(false);
			this.pnlBackupInfo2.ResumeLayout(false);
			this.tabDiagnostics.ResumeLayout(false);
			this.tabDiagnostics1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pnlBackup1.ResumeLayout(false);
			this.pnlMainMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).EndInit();
			this.tbcAddWizard.ResumeLayout(false);
			this.tabAddTrans1.ResumeLayout(false);
			this.pnlAddProgress1.ResumeLayout(false);
			this.tabAddTrans2.ResumeLayout(false);
			this.tabAddTrans3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
