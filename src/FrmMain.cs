/*
 * Acts as the main MDI window of the program. On load it fills the status bar with the user,
 * permission, local IP and program directory, checks registration, then starts a one-shot timer
 * that opens the list and edit forms as the first two tabs, which cannot be closed. Most menu
 * handlers open a new child form inside the tabbed MDI area; a few open a modal dialog, a folder
 * or a URL instead. ChangeActiveTab finds the edit tab by its image index (1 or 2) and switches it
 * between new and edit mode. On close the form backs up the SQLite database and then writes the
 * current skin name to the ini file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;
using DevExpress.LookAndFeel;
using static Avatar.ALLHelper;
using System.IO;
using System.Management;
using DevExpress.XtraSplashScreen;

namespace Avatar
{
    public class FrmMain : XtraForm
    {
        /// <summary>
        /// Every constructor call overwrites this field, so it refers to the most recently
        /// constructed main form.
        /// </summary>
        public static FrmMain Instance; //作为静态全局变量

        //constructor
        public FrmMain()
        {
            Instance = this; //赋值给全局变量
            InitializeComponent();
        }

        //Init Loading
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = $"{AHelper.SOFTNAME} 3.7";
            
            barStcUser.Caption = $"当前用户:" + CurrentUser.Username;             //用户
            barStcPower.Caption = $"用户权限:" + CurrentUser.Power;               //权限
            // These captions join a fixed label to a live value; the designer only sets the bare
            // labels.
            barStcIP.Caption = $"本机IP:" + SystemHelper.GetLocalIP();            //IP
            barBtnSoftPath.Caption = $"程序目录:" + Application.StartupPath;      //当前目录

            // A modal registration dialog shown from here blocks Load until it closes, so the
            // timer below is only armed after that dialog is gone.
            CheckLoveDollars();

            // The default tabs are not created in Load. A 100 ms timer creates them after Load
            // returns, and the tick handler turns the timer off again.
            tmrInit.Interval = 100;
            tmrInit.Enabled = true;

            xtraTabbedMdiManager1.MdiParent = this;
            // This repeats the designer setting. FloatOnDrag lets the user drag a tab out into a
            // floating window.
            xtraTabbedMdiManager1.FloatOnDrag = DefaultBoolean.True;

            ReceiptHelper.InitTranslate(this); //初始化翻译MT Translate
            // The shortcut item is hidden from the system popup menu at runtime, whatever the
            // designer set.
            barBtnCreateShortCut.Visibility =  BarItemVisibility.Never;
        }

        //FrmMain Closed = 备份资料,退出时记录皮肤
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The backup runs first. If it throws, the skin name below is not written.
            DBHelper.BackupSQLite();

            IniHelper.WriteString("Main", "SkinName", UserLookAndFeel.Default.SkinName, null);//Save SkinName
        }

        //InitDefault Form
        private void tmrInit_Tick(object sender, EventArgs e)
        {
            try
            {
                // If the forms are not created here, the two fixed tabs do not exist, and
                // ChangeActiveTab's lookups find no pages.
                InitDefaultForm(); //Init DefaultForm
            }
            finally
            {
                // The timer is disabled in finally. If InitDefaultForm throws, the timer would
                // otherwise fire again every 100 ms and try to open the forms again.
                tmrInit.Enabled = false;
            }
        }

        //Init Form
        public void InitDefaultForm()
        {
            xtraTabbedMdiManager1.MdiParent = this;
            xtraTabbedMdiManager1.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
            xtraTabbedMdiManager1.Images = imgCollection;

            // The lookup uses the form's Name string. An open form is reused only when its Name is
            // exactly "frmList"; otherwise a new FrmList is created.
            var frmList = Application.OpenForms["frmList"];
            if (frmList == null) frmList = new FrmList();
            frmList.MdiParent = this;
            frmList.Show();

            // Pages[0] is assumed to be the list form, which holds only if no other MDI child was
            // opened before it. Image 0 is the marker ChangeActiveTab uses to find the list tab.
            xtraTabbedMdiManager1.Pages[0].ImageIndex = 0;
            xtraTabbedMdiManager1.Pages[0].ShowCloseButton = DefaultBoolean.False;//不允许关闭

            var frmEdit = Application.OpenForms["frmEdit"];
            if (frmEdit == null) frmEdit = new FrmEdit();
            frmEdit.MdiParent = this;
            frmEdit.Show();

            // Image 1 marks the edit tab in new-receipt mode. ChangeActiveTab recognises the edit
            // tab by image 1 or 2, not by its position.
            xtraTabbedMdiManager1.Pages[1].ImageIndex = 1;
            xtraTabbedMdiManager1.Pages[1].ShowCloseButton = DefaultBoolean.False;//不允许关闭
        }

        //Check LoveDollars 检查软件注册
        public void CheckLoveDollars()
        {
            barStcVersion.Caption = "版本号:3.7(2022-07-01)";
            // SingleVersion is a local set to true, so the caption always shows the stand-alone
            // text.
            bool SingleVersion = true;//标识是否单机版
            barStcCompile.Caption = SingleVersion ? "版本类型:单机版" : "版本类型:连锁版";


            // The result goes into IsLoveDollars, which is not declared in this class.
            IsLoveDollars = RegMachineHelper.CheckRegResult(); //IsLoveDollars à 标识用户是否注册
            if (IsLoveDollars)
            {
                barStcRegister.Caption = "注册状态:已注册";
            }
            else
            {
                barStcRegister.Caption = "注册状态:未注册";
                // When not registered, the status caption turns red and the registration dialog
                // opens modally. The dialog's result is not read, so Load continues either way.
                barStcRegister.ItemAppearance.Normal.ForeColor = Color.Red;

                FrmRegMachine frmR = new FrmRegMachine();
                frmR.ShowDialog();
            }
        }

        //改变Tab
        public void ChangeActiveTab(bool isEditTab)
        {
            // Both indexes start at -1 and are set only by a matching page. InitDefaultForm must
            // have run first so that pages with images 0 and 1 exist.
            int listTabIndex = -1;
            int editTabIndex = -1;
            for (int i = 0; i < xtraTabbedMdiManager1.Pages.Count; i++)
            {
                // listTabIndex ends up holding the page whose image is 0.
                if (xtraTabbedMdiManager1.Pages[i].ImageIndex == 0) listTabIndex = i;
                // If several pages match, the later index wins, just as for the list tab.
                if (xtraTabbedMdiManager1.Pages[i].ImageIndex == 1 || xtraTabbedMdiManager1.Pages[i].ImageIndex == 2) editTabIndex = i;
            }

            // Example: page images [0,1] and isEditTab true set page 1 to image 2 and select it. A
            // later call with false finds image 2 at index 1, resets it to image 1 and selects
            // page 0, the list tab.
            if (isEditTab)
            {
                xtraTabbedMdiManager1.Pages[editTabIndex].Text = "修改单据";
                xtraTabbedMdiManager1.Pages[editTabIndex].ImageIndex = 2;
                xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[editTabIndex];
                // The receipt-number button is off while the edit tab is in edit mode and is
                // turned back on in the else branch.
                barBtnReceiptNo.Enabled = false;
            }
            else
            {
                xtraTabbedMdiManager1.Pages[editTabIndex].Text = "新开单据";
                xtraTabbedMdiManager1.Pages[editTabIndex].ImageIndex = 1;
                xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[listTabIndex];
                barBtnReceiptNo.Enabled = true;
            }
        }

        //Logo user
        private void barBtnSwitchUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // DialogResult is set to Cancel before closing, so the code that showed this form can
            // read that value. FormClosed still runs the backup and the skin save.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //Manager user
        private void barBtnUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the exact literal power string is accepted; any other value returns early after
            // MT.Error.
            if (CurrentUser.Power != "管理员")
            {
                MT.Error($"只有管理员才能使用该功能");
                return;
            }

            // Each click builds a new instance rather than reusing an open one. Repeated clicks
            // therefore open several tabs of the same form, and this holds for every handler below
            // that calls new.
            FrmUser frm = new FrmUser();
            frm.MdiParent = this;
            frm.Show();
        }

        //Edit password
        private void barBtnEditPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmEditPassword frm = new FrmEditPassword();
            frm.MdiParent = this;
            frm.Show();
        }

        //Backup path
        private void barBtnBackupPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The folder is created first so that OpenFolder always gets a path that exists.
            if (!Directory.Exists(AHelper.BACKUP_PATH)) Directory.CreateDirectory(AHelper.BACKUP_PATH);//不存在则创建

            SystemHelper.OpenFolder(AHelper.BACKUP_PATH);
        }

        //Create ShortCut
        private void barBtnCreateShortCut_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #region IniSetting
        //System Setting
        private void barBtnSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmSetting frm = new FrmSetting();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 数据字典
        //Translate
        private void barBtnTranslate_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTranslate frm = new FrmTranslate();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 公司抬头
        //Company
        private void barBtnCompany_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmCompany frm = new FrmCompany();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 单据编号
        //ReceiptNo
        private void barBtnReceiptNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmReceiptNo frm = new FrmReceiptNo();
            frm.MdiParent = this;
            frm.Show();
        }

        //ReceiptStatus
        private void barBtnReceiptStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmStatus frm = new FrmStatus();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 模板管理
        //Template
        private void barBtnTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTemplate frm = new FrmTemplate();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 批量操作

        //Room Import
        private void barBtnRoomImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRoomImport frm = new FrmRoomImport();
            frm.MdiParent = this;
            frm.Show();
        }

        #endregion

        #region 收款方式
        //Paytype
        private void barBtnPaytype_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmPaytype frm = new FrmPaytype();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 备注
        //Remark
        private void barBtnRemark_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRemark frm = new FrmRemark();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 房间管理
        //Room
        private void barBtnRoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRoom frm = new FrmRoom();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 房客信息 Tenant
        //Tenant
        private void barBtnCustomer_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTenant frm = new FrmTenant();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 单据统计
        //Stat
        private void barBtnStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmStat frm = new FrmStat();
            frm.MdiParent = this;
            frm.Show();
        }
        #endregion

        #region 支持中心
        //Support
        private void barBtnSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://www.vendor-site.example/faq.aspx");
        }
        #endregion

        #region 注册软件
        //Register
        private void barBtnRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRegMachine frm = new FrmRegMachine();
            frm.ShowDialog();
        }
        #endregion

        #region 官方网站
        //Home
        private void barBtnHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://www.vendor-site.example");
        }
        #endregion

        #region 单据回收站
        //Recycle
        private void barBtnRecycle_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDeleted frm = new FrmDeleted();
            // No MdiParent is set here, so this form opens as a separate top-level window, not as
            // a tab.
            frm.Show(); 
        }
        #endregion

        #region 购买软件
        //Buy
        private void barBtnBuy_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://shop.vendor-site.example/item.htm?id=000000000000");
        }
        #endregion

        #region 微信公众号
        //Weixin
        private void barBtnWeixin_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmWeixin frm = new FrmWeixin();
            frm.ShowDialog();
        }
        #endregion

        #region 计算器
        //Computer
        private void barBtnCompute_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The URL opener is used here to start the calculator executable by name.
            SystemHelper.OpenUrl("calc.exe");
        }
        #endregion

        #region 软件目录
        //SoftPath
        private void barBtnSoftPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenFolder(Application.StartupPath);
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; it owns the image collection, timer,
            // MDI manager, bar manager and popup menus.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two bars and the three popup menus and registers every item with barManager1.
        /// It also wires each ItemClick and the form's Load and FormClosed events to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.imgCollection = new ImageCollection(this.components);
            this.tmrInit = new Timer(this.components);
            this.xtraTabbedMdiManager1 = new XtraTabbedMdiManager(this.components);
            this.barManager1 = new BarManager(this.components);
            this.barStatus = new Bar();
            this.barStcUser = new BarStaticItem();
            this.barStcPower = new BarStaticItem();
            this.barStcRegister = new BarStaticItem();
            this.barStcCompile = new BarStaticItem();
            this.barStcVersion = new BarStaticItem();
            this.barStcIP = new BarStaticItem();
            this.barBtnSoftPath = new BarButtonItem();
            this.barMainMenu = new Bar();
            this.skinDropDown = new SkinDropDownButtonItem();
            this.barBtnSystem = new BarButtonItem();
            this.pmSystem = new PopupMenu(this.components);
            this.barBtnSwitchUser = new BarButtonItem();
            this.barBtnUser = new BarButtonItem();
            this.barBtnEditPassword = new BarButtonItem();
            this.barBtnBackupPath = new BarButtonItem();
            this.barBtnCreateShortCut = new BarButtonItem();
            this.barBtnSetting = new BarButtonItem();
            this.barBtnTranslate = new BarButtonItem();
            this.barBtnCompany = new BarButtonItem();
            this.barBtnReceiptNo = new BarButtonItem();
            this.barBtnReceiptStatus = new BarButtonItem();
            this.barBtnTemplate = new BarButtonItem();
            this.barBtnBatch = new BarButtonItem();
            this.pmBatch = new PopupMenu(this.components);
            this.barBtnRoomImport = new BarButtonItem();
            this.barBtnPaytype = new BarButtonItem();
            this.barBtnRemark = new BarButtonItem();
            this.barBtnRoom = new BarButtonItem();
            this.barBtnCustomer = new BarButtonItem();
            this.barBtnStat = new BarButtonItem();
            this.barBtnHelp = new BarButtonItem();
            this.pmHelp = new PopupMenu(this.components);
            this.barBtnSupport = new BarButtonItem();
            this.barBtnRegister = new BarButtonItem();
            this.barBtnRecycle = new BarButtonItem();
            this.barBtnHome = new BarButtonItem();
            this.barBtnBuy = new BarButtonItem();
            this.barBtnWeixin = new BarButtonItem();
            this.barBtnCompute = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // imgCollection
            // 
            this.imgCollection.ImageSize = new Size(24, 24);
            this.imgCollection.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            this.imgCollection.Images.SetKeyName(0, "historyitem_32x32.png");
            this.imgCollection.Images.SetKeyName(1, "add_32x32.png");
            this.imgCollection.Images.SetKeyName(2, "edit_32x32.png");
            // 
            // tmrInit
            // 
            this.tmrInit.Tick += new EventHandler(this.tmrInit_Tick);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.FloatOnDrag = DefaultBoolean.True;
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
            this.barStatus,
            this.barMainMenu});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barBtnSwitchUser,
            this.barStcPower,
            this.barStcUser,
            this.barStcRegister,
            this.barStcCompile,
            this.barStcVersion,
            this.barStcIP,
            this.barBtnSoftPath,
            this.barBtnUser,
            this.barBtnEditPassword,
            this.barBtnBackupPath,
            this.barBtnCreateShortCut,
            this.barBtnSystem,
            this.barBtnSetting,
            this.barBtnTranslate,
            this.barBtnCompany,
            this.barBtnReceiptNo,
            this.barBtnReceiptStatus,
            this.barBtnTemplate,
            this.barBtnRoomImport,
            this.barBtnBatch,
            this.barBtnPaytype,
            this.barBtnRemark,
            this.barBtnRoom,
            this.barBtnCustomer,
            this.barBtnStat,
            this.barBtnRegister,
            this.barBtnHome,
            this.barBtnBuy,
            this.barBtnWeixin,
            this.barBtnHelp,
            this.barBtnCompute,
            this.skinDropDown,
            this.barBtnSupport,
            this.barBtnRecycle});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 61;
            this.barManager1.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "barStatus";
            this.barStatus.CanDockStyle = BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barStcUser),
            new LinkPersistInfo(this.barStcPower),
            new LinkPersistInfo(this.barStcRegister),
            new LinkPersistInfo(this.barStcCompile),
            new LinkPersistInfo(this.barStcVersion),
            new LinkPersistInfo(this.barStcIP),
            new LinkPersistInfo(this.barBtnSoftPath)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "barStatus";
            // 
            // barStcUser
            // 
            this.barStcUser.Caption = "当前用户:";
            this.barStcUser.Id = 11;
            this.barStcUser.Name = "barStcUser";
            // 
            // barStcPower
            // 
            this.barStcPower.Caption = "用户权限:";
            this.barStcPower.Id = 10;
            this.barStcPower.Name = "barStcPower";
            // 
            // barStcRegister
            // 
            this.barStcRegister.Caption = "注册状态:";
            this.barStcRegister.Id = 13;
            this.barStcRegister.Name = "barStcRegister";
            // 
            // barStcCompile
            // 
            this.barStcCompile.Caption = "版本类型:";
            this.barStcCompile.Id = 14;
            this.barStcCompile.Name = "barStcCompile";
            // 
            // barStcVersion
            // 
            this.barStcVersion.Caption = "版本号:";
            this.barStcVersion.Id = 15;
            this.barStcVersion.Name = "barStcVersion";
            // 
            // barStcIP
            // 
            this.barStcIP.Caption = "本机IP:";
            this.barStcIP.Id = 16;
            this.barStcIP.Name = "barStcIP";
            // 
            // barBtnSoftPath
            // 
            this.barBtnSoftPath.Caption = "软件目录:";
            this.barBtnSoftPath.Id = 17;
            this.barBtnSoftPath.Name = "barBtnSoftPath";
            toolTipTitleItem1.Text = "提示";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "点击打开软件所在目录";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barBtnSoftPath.SuperTip = superToolTip1;
            this.barBtnSoftPath.ItemClick += new ItemClickEventHandler(this.barBtnSoftPath_ItemClick);
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "barMainMenu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.skinDropDown),
            new LinkPersistInfo(this.barBtnSystem),
            new LinkPersistInfo(this.barBtnSetting),
            new LinkPersistInfo(this.barBtnTranslate),
            new LinkPersistInfo(this.barBtnCompany),
            new LinkPersistInfo(this.barBtnReceiptNo),
            new LinkPersistInfo(this.barBtnReceiptStatus),
            new LinkPersistInfo(this.barBtnTemplate),
            new LinkPersistInfo(this.barBtnBatch),
            new LinkPersistInfo(this.barBtnPaytype),
            new LinkPersistInfo(this.barBtnRemark),
            new LinkPersistInfo(this.barBtnRoom),
            new LinkPersistInfo(this.barBtnCustomer),
            new LinkPersistInfo(this.barBtnStat),
            new LinkPersistInfo(this.barBtnHelp),
            new LinkPersistInfo(this.barBtnRegister),
            new LinkPersistInfo(this.barBtnCompute)});
            this.barMainMenu.OptionsBar.DrawBorder = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "barMainMenu";
            // 
            // skinDropDown
            // 
            this.skinDropDown.Id = 51;
            this.skinDropDown.Name = "skinDropDown";
            // 
            // barBtnSystem
            // 
            this.barBtnSystem.AccessibleName = "";
            this.barBtnSystem.ActAsDropDown = true;
            this.barBtnSystem.Alignment = BarItemLinkAlignment.Left;
            this.barBtnSystem.ButtonStyle = BarButtonStyle.DropDown;
            this.barBtnSystem.Caption = "系统管理";
            this.barBtnSystem.DropDownControl = this.pmSystem;
            this.barBtnSystem.Hint = null;
            this.barBtnSystem.Id = 23;
            this.barBtnSystem.Name = "barBtnSystem";
            this.barBtnSystem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // pmSystem
            // 
            this.pmSystem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barBtnSwitchUser, true),
            new LinkPersistInfo(this.barBtnUser),
            new LinkPersistInfo(this.barBtnEditPassword, true),
            new LinkPersistInfo(this.barBtnBackupPath),
            new LinkPersistInfo(this.barBtnCreateShortCut)});
            this.pmSystem.Manager = this.barManager1;
            this.pmSystem.Name = "pmSystem";
            // 
            // barBtnSwitchUser
            // 
            this.barBtnSwitchUser.Caption = "切换用户";
            this.barBtnSwitchUser.Id = 6;
            this.barBtnSwitchUser.Name = "barBtnSwitchUser";
            this.barBtnSwitchUser.ItemClick += new ItemClickEventHandler(this.barBtnSwitchUser_ItemClick);
            // 
            // barBtnUser
            // 
            this.barBtnUser.AccessibleName = "";
            this.barBtnUser.Alignment = BarItemLinkAlignment.Left;
            this.barBtnUser.Caption = "用户管理";
            this.barBtnUser.Hint = null;
            this.barBtnUser.Id = 19;
            this.barBtnUser.Name = "barBtnUser";
            this.barBtnUser.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnUser.ItemClick += new ItemClickEventHandler(this.barBtnUser_ItemClick);
            // 
            // barBtnEditPassword
            // 
            this.barBtnEditPassword.AccessibleName = "";
            this.barBtnEditPassword.Alignment = BarItemLinkAlignment.Left;
            this.barBtnEditPassword.Caption = "修改密码";
            this.barBtnEditPassword.Hint = null;
            this.barBtnEditPassword.Id = 20;
            this.barBtnEditPassword.Name = "barBtnEditPassword";
            this.barBtnEditPassword.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnEditPassword.ItemClick += new ItemClickEventHandler(this.barBtnEditPassword_ItemClick);
            // 
            // barBtnBackupPath
            // 
            this.barBtnBackupPath.AccessibleName = "";
            this.barBtnBackupPath.Alignment = BarItemLinkAlignment.Left;
            this.barBtnBackupPath.Caption = "备份目录";
            this.barBtnBackupPath.Hint = null;
            this.barBtnBackupPath.Id = 21;
            this.barBtnBackupPath.Name = "barBtnBackupPath";
            this.barBtnBackupPath.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnBackupPath.ItemClick += new ItemClickEventHandler(this.barBtnBackupPath_ItemClick);
            // 
            // barBtnCreateShortCut
            // 
            this.barBtnCreateShortCut.AccessibleName = "";
            this.barBtnCreateShortCut.Alignment = BarItemLinkAlignment.Left;
            this.barBtnCreateShortCut.Caption = "创建桌面快捷方式";
            this.barBtnCreateShortCut.Hint = null;
            this.barBtnCreateShortCut.Id = 22;
            this.barBtnCreateShortCut.Name = "barBtnCreateShortCut";
            this.barBtnCreateShortCut.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnCreateShortCut.ItemClick += new ItemClickEventHandler(this.barBtnCreateShortCut_ItemClick);
            // 
            // barBtnSetting
            // 
            this.barBtnSetting.AccessibleName = "";
            this.barBtnSetting.ActAsDropDown = true;
            this.barBtnSetting.Alignment = BarItemLinkAlignment.Left;
            this.barBtnSetting.Caption = "系统设置";
            this.barBtnSetting.Hint = null;
            this.barBtnSetting.Id = 24;
            this.barBtnSetting.Name = "barBtnSetting";
            this.barBtnSetting.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnSetting.ItemClick += new ItemClickEventHandler(this.barBtnSetting_ItemClick);
            // 
            // barBtnTranslate
            // 
            this.barBtnTranslate.AccessibleName = "";
            this.barBtnTranslate.ActAsDropDown = true;
            this.barBtnTranslate.Alignment = BarItemLinkAlignment.Left;
            this.barBtnTranslate.Caption = "数据字典";
            this.barBtnTranslate.Hint = null;
            this.barBtnTranslate.Id = 25;
            this.barBtnTranslate.Name = "barBtnTranslate";
            this.barBtnTranslate.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnTranslate.ItemClick += new ItemClickEventHandler(this.barBtnTranslate_ItemClick);
            // 
            // barBtnCompany
            // 
            this.barBtnCompany.AccessibleName = "";
            this.barBtnCompany.ActAsDropDown = true;
            this.barBtnCompany.Alignment = BarItemLinkAlignment.Left;
            this.barBtnCompany.Caption = "公司抬头";
            this.barBtnCompany.Hint = null;
            this.barBtnCompany.Id = 26;
            this.barBtnCompany.Name = "barBtnCompany";
            this.barBtnCompany.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnCompany.ItemClick += new ItemClickEventHandler(this.barBtnCompany_ItemClick);
            // 
            // barBtnReceiptNo
            // 
            this.barBtnReceiptNo.AccessibleName = "";
            this.barBtnReceiptNo.ActAsDropDown = true;
            this.barBtnReceiptNo.Alignment = BarItemLinkAlignment.Left;
            this.barBtnReceiptNo.Caption = "单据编号";
            this.barBtnReceiptNo.Hint = null;
            this.barBtnReceiptNo.Id = 27;
            this.barBtnReceiptNo.Name = "barBtnReceiptNo";
            this.barBtnReceiptNo.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnReceiptNo.ItemClick += new ItemClickEventHandler(this.barBtnReceiptNo_ItemClick);
            // 
            // barBtnReceiptStatus
            // 
            this.barBtnReceiptStatus.AccessibleName = "";
            this.barBtnReceiptStatus.ActAsDropDown = true;
            this.barBtnReceiptStatus.Alignment = BarItemLinkAlignment.Left;
            this.barBtnReceiptStatus.Caption = "单据状态";
            this.barBtnReceiptStatus.Hint = null;
            this.barBtnReceiptStatus.Id = 28;
            this.barBtnReceiptStatus.Name = "barBtnReceiptStatus";
            this.barBtnReceiptStatus.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnReceiptStatus.ItemClick += new ItemClickEventHandler(this.barBtnReceiptStatus_ItemClick);
            // 
            // barBtnTemplate
            // 
            this.barBtnTemplate.AccessibleName = "";
            this.barBtnTemplate.ActAsDropDown = true;
            this.barBtnTemplate.Alignment = BarItemLinkAlignment.Left;
            this.barBtnTemplate.Caption = "模板管理";
            this.barBtnTemplate.Hint = null;
            this.barBtnTemplate.Id = 29;
            this.barBtnTemplate.Name = "barBtnTemplate";
            this.barBtnTemplate.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplate.ItemClick += new ItemClickEventHandler(this.barBtnTemplate_ItemClick);
            // 
            // barBtnBatch
            // 
            this.barBtnBatch.AccessibleName = "";
            this.barBtnBatch.ActAsDropDown = true;
            this.barBtnBatch.Alignment = BarItemLinkAlignment.Left;
            this.barBtnBatch.ButtonStyle = BarButtonStyle.DropDown;
            this.barBtnBatch.Caption = "批量操作";
            this.barBtnBatch.DropDownControl = this.pmBatch;
            this.barBtnBatch.Hint = null;
            this.barBtnBatch.Id = 33;
            this.barBtnBatch.Name = "barBtnBatch";
            this.barBtnBatch.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // pmBatch
            // 
            this.pmBatch.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barBtnRoomImport)});
            this.pmBatch.Manager = this.barManager1;
            this.pmBatch.Name = "pmBatch";
            // 
            // barBtnRoomImport
            // 
            this.barBtnRoomImport.AccessibleName = "";
            this.barBtnRoomImport.Alignment = BarItemLinkAlignment.Left;
            this.barBtnRoomImport.Caption = "批量导入房间信息";
            this.barBtnRoomImport.Hint = null;
            this.barBtnRoomImport.Id = 31;
            this.barBtnRoomImport.Name = "barBtnRoomImport";
            this.barBtnRoomImport.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnRoomImport.ItemClick += new ItemClickEventHandler(this.barBtnRoomImport_ItemClick);
            // 
            // barBtnPaytype
            // 
            this.barBtnPaytype.AccessibleName = "";
            this.barBtnPaytype.ActAsDropDown = true;
            this.barBtnPaytype.Alignment = BarItemLinkAlignment.Left;
            this.barBtnPaytype.Caption = "收款方式";
            this.barBtnPaytype.Hint = null;
            this.barBtnPaytype.Id = 34;
            this.barBtnPaytype.Name = "barBtnPaytype";
            this.barBtnPaytype.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnPaytype.ItemClick += new ItemClickEventHandler(this.barBtnPaytype_ItemClick);
            // 
            // barBtnRemark
            // 
            this.barBtnRemark.AccessibleName = "";
            this.barBtnRemark.ActAsDropDown = true;
            this.barBtnRemark.Alignment = BarItemLinkAlignment.Left;
            this.barBtnRemark.Caption = "备注";
            this.barBtnRemark.Hint = null;
            this.barBtnRemark.Id = 35;
            this.barBtnRemark.Name = "barBtnRemark";
            this.barBtnRemark.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnRemark.ItemClick += new ItemClickEventHandler(this.barBtnRemark_ItemClick);
            // 
            // barBtnRoom
            // 
            this.barBtnRoom.AccessibleName = "";
            this.barBtnRoom.ActAsDropDown = true;
            this.barBtnRoom.Alignment = BarItemLinkAlignment.Left;
            this.barBtnRoom.Caption = "房间信息";
            this.barBtnRoom.Hint = null;
            this.barBtnRoom.Id = 36;
            this.barBtnRoom.Name = "barBtnRoom";
            this.barBtnRoom.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnRoom.ItemClick += new ItemClickEventHandler(this.barBtnRoom_ItemClick);
            // 
            // barBtnCustomer
            // 
            this.barBtnCustomer.AccessibleName = "";
            this.barBtnCustomer.ActAsDropDown = true;
            this.barBtnCustomer.Alignment = BarItemLinkAlignment.Left;
            this.barBtnCustomer.Caption = "房客信息";
            this.barBtnCustomer.Hint = null;
            this.barBtnCustomer.Id = 37;
            this.barBtnCustomer.Name = "barBtnCustomer";
            this.barBtnCustomer.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnCustomer.ItemClick += new ItemClickEventHandler(this.barBtnCustomer_ItemClick);
            // 
            // barBtnStat
            // 
            this.barBtnStat.AccessibleName = "";
            this.barBtnStat.ActAsDropDown = true;
            this.barBtnStat.Alignment = BarItemLinkAlignment.Left;
            this.barBtnStat.Caption = "单据统计";
            this.barBtnStat.Hint = null;
            this.barBtnStat.Id = 38;
            this.barBtnStat.Name = "barBtnStat";
            this.barBtnStat.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnStat.ItemClick += new ItemClickEventHandler(this.barBtnStat_ItemClick);
            // 
            // barBtnHelp
            // 
            this.barBtnHelp.AccessibleName = "";
            this.barBtnHelp.ActAsDropDown = true;
            this.barBtnHelp.Alignment = BarItemLinkAlignment.Left;
            this.barBtnHelp.ButtonStyle = BarButtonStyle.DropDown;
            this.barBtnHelp.Caption = "帮助";
            this.barBtnHelp.DropDownControl = this.pmHelp;
            this.barBtnHelp.Hint = null;
            this.barBtnHelp.Id = 48;
            this.barBtnHelp.Name = "barBtnHelp";
            this.barBtnHelp.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // pmHelp
            // 
            this.pmHelp.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barBtnSupport),
            new LinkPersistInfo(this.barBtnRegister),
            new LinkPersistInfo(this.barBtnRecycle, true),
            new LinkPersistInfo(this.barBtnHome),
            new LinkPersistInfo(this.barBtnBuy),
            new LinkPersistInfo(this.barBtnWeixin)});
            this.pmHelp.Manager = this.barManager1;
            this.pmHelp.Name = "pmHelp";
            // 
            // barBtnSupport
            // 
            this.barBtnSupport.Caption = "常见问题";
            this.barBtnSupport.Id = 57;
            this.barBtnSupport.ImageOptions.Image = ((Image)(resources.GetObject("barBtnSupport.ImageOptions.Image")));
            this.barBtnSupport.Name = "barBtnSupport";
            this.barBtnSupport.ItemClick += new ItemClickEventHandler(this.barBtnSupport_ItemClick);
            // 
            // barBtnRegister
            // 
            this.barBtnRegister.AccessibleName = "";
            this.barBtnRegister.Alignment = BarItemLinkAlignment.Left;
            this.barBtnRegister.Caption = "注册软件";
            this.barBtnRegister.Hint = null;
            this.barBtnRegister.Id = 40;
            this.barBtnRegister.Name = "barBtnRegister";
            this.barBtnRegister.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnRegister.ItemClick += new ItemClickEventHandler(this.barBtnRegister_ItemClick);
            // 
            // barBtnRecycle
            // 
            this.barBtnRecycle.Caption = "单据回收站";
            this.barBtnRecycle.Id = 60;
            this.barBtnRecycle.Name = "barBtnRecycle";
            this.barBtnRecycle.ItemClick += new ItemClickEventHandler(this.barBtnRecycle_ItemClick);
            // 
            // barBtnHome
            // 
            this.barBtnHome.AccessibleName = "";
            this.barBtnHome.Alignment = BarItemLinkAlignment.Left;
            this.barBtnHome.Caption = "官方网站";
            this.barBtnHome.Hint = null;
            this.barBtnHome.Id = 41;
            this.barBtnHome.ImageOptions.Image = global::Avatar.Properties.Resources.home24;
            this.barBtnHome.Name = "barBtnHome";
            this.barBtnHome.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnHome.ItemClick += new ItemClickEventHandler(this.barBtnHome_ItemClick);
            // 
            // barBtnBuy
            // 
            this.barBtnBuy.AccessibleName = "";
            this.barBtnBuy.Alignment = BarItemLinkAlignment.Left;
            this.barBtnBuy.Caption = "购买软件";
            this.barBtnBuy.Hint = null;
            this.barBtnBuy.Id = 45;
            this.barBtnBuy.ImageOptions.Image = ((Image)(resources.GetObject("barBtnBuy.ImageOptions.Image")));
            this.barBtnBuy.Name = "barBtnBuy";
            this.barBtnBuy.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnBuy.ItemClick += new ItemClickEventHandler(this.barBtnBuy_ItemClick);
            // 
            // barBtnWeixin
            // 
            this.barBtnWeixin.AccessibleName = "";
            this.barBtnWeixin.Alignment = BarItemLinkAlignment.Left;
            this.barBtnWeixin.Caption = "微信公众号";
            this.barBtnWeixin.Hint = null;
            this.barBtnWeixin.Id = 46;
            this.barBtnWeixin.ImageOptions.Image = ((Image)(resources.GetObject("barBtnWeixin.ImageOptions.Image")));
            this.barBtnWeixin.Name = "barBtnWeixin";
            this.barBtnWeixin.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnWeixin.ItemClick += new ItemClickEventHandler(this.barBtnWeixin_ItemClick);
            // 
            // barBtnCompute
            // 
            this.barBtnCompute.AccessibleName = "";
            this.barBtnCompute.ActAsDropDown = true;
            this.barBtnCompute.Alignment = BarItemLinkAlignment.Left;
            this.barBtnCompute.Caption = "计算器";
            this.barBtnCompute.Hint = null;
            this.barBtnCompute.Id = 49;
            this.barBtnCompute.ImageOptions.Image = global::Avatar.Properties.Resources.calc24;
            this.barBtnCompute.ImageOptions.LargeImage = ((Image)(resources.GetObject("barBtnCompute.ImageOptions.LargeImage")));
            this.barBtnCompute.Name = "barBtnCompute";
            this.barBtnCompute.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barBtnCompute.ItemClick += new ItemClickEventHandler(this.barBtnCompute_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(984, 74);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 746);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(984, 32);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 74);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 672);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(984, 74);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 672);
            // 
            // FrmMain
            // 
            this.ClientSize = new Size(984, 778);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "主界面";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The image order is 0 = history, 1 = add, 2 = edit. ChangeActiveTab and InitDefaultForm
        /// depend on these indexes.
        /// </summary>
        private ImageCollection imgCollection;
        private Timer tmrInit;
        /// <summary>
        /// Tab pages are added to this manager's Pages collection in the order the MDI children are
        /// shown.
        /// </summary>
        private XtraTabbedMdiManager xtraTabbedMdiManager1;
        private BarDockControl barDockControlTop;
        private Bar barStatus;
        private BarStaticItem barStcUser;
        private BarStaticItem barStcPower;
        private BarStaticItem barStcRegister;
        private BarStaticItem barStcCompile;
        private BarStaticItem barStcVersion;
        private BarStaticItem barStcIP;
        private BarButtonItem barBtnSoftPath;
        private Bar barMainMenu;
        private SkinDropDownButtonItem skinDropDown;
        private BarButtonItem barBtnSystem;
        private BarButtonItem barBtnSetting;
        private BarButtonItem barBtnTranslate;
        private BarButtonItem barBtnCompany;
        private BarButtonItem barBtnReceiptNo;
        private BarButtonItem barBtnReceiptStatus;
        private BarButtonItem barBtnTemplate;
        private BarButtonItem barBtnBatch;
        private BarButtonItem barBtnPaytype;
        private BarButtonItem barBtnRemark;
        private BarButtonItem barBtnRoom;
        private BarButtonItem barBtnCustomer;
        private BarButtonItem barBtnStat;
        private BarButtonItem barBtnHelp;
        private BarButtonItem barBtnCompute;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnSwitchUser;
        private BarButtonItem barBtnUser;
        private BarButtonItem barBtnEditPassword;
        private BarButtonItem barBtnBackupPath;
        private BarButtonItem barBtnCreateShortCut;
        private BarButtonItem barBtnRoomImport;
        private BarButtonItem barBtnRegister;
        private BarButtonItem barBtnHome;
        private BarButtonItem barBtnBuy;
        private BarButtonItem barBtnWeixin;
        private PopupMenu pmSystem;
        private PopupMenu pmBatch;
        private PopupMenu pmHelp;
        private BarButtonItem barBtnSupport;
        /// <summary>
        /// barManager1 is the only public designer field. Its MaxItemId of 61 is above the highest
        /// item Id of 60, so a newly added item needs an unused Id below that limit or a higher
        /// MaxItemId.
        /// </summary>
        public BarManager barManager1;
        private BarButtonItem barBtnRecycle;
        #endregion

    }
}
