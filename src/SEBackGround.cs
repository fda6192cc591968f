/*
 * Applies a saved viewport background and display quality to the running Solid Edge session in one
 * pass, then ends the process. On load it connects through SolidEdge.SolidEdgeTest and quits if
 * that fails or the environment is "detail". LeseSetup then fills the shared public fields from
 * SEBackGroundSetUp.xml. Those fields are finally written to the first window's view style and to
 * application global parameters.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace SEBackGround
{
    public partial class SEBackGround : Form
    {
        #region Constructor

        public const string sAppReg = "SOFTWARE\\CadCam\\SEHintergrund";
        public RegistryKey regApp;
        public string sLicensecode;
        public string sFormTitel;

        public XmlDocument objXML;
        public XmlNodeList oNodes;
        public XmlNode oNode;
        public string sNodes;
        public string sXML;

        public long cColor1;
        public long cColor2;
        public int iType;
        public int iSmooth;
        public int iSharp;
        public long lDrop;
        public long lFloor;
        public long lHigh;
        public int iPers;

        public SEBackGround()
        {
            Load += new EventHandler(SEBackGround_Load);
            sFormTitel = "SEHintergrund - " + System.Windows.Forms.Application.ProductVersion;

            // These defaults stay in force only for the values that LeseSetup skips after an
            // error; a missing attribute or node reads as 0.
            cColor1 = 16777215L;
            cColor2 = 9737364L;
            iType = 6;
            iSmooth = 5;
            iSharp = 2;
            lDrop = 0L;
            lFloor = 0L;
            lHigh = 0L;
            iPers = 0;

            InitializeComponent();
        }
        #endregion
        #region SEBackGround_Load / LeseSetup

        private void SEBackGround_Load(object sender, EventArgs e)
        {
            // EXE beenden wenn SE nicht gestartet ist
            if (SolidEdge.SolidEdgeTest())
            {
                if (SolidEdge.strSEType == "detail")
                    Environment.Exit(0);
            }
            else
            {
                Environment.Exit(0);
            }

            LeseSetup();

            // Only the window at index 1 of the active document is changed.
            SolidEdgeFramework.Window oWindow = ((dynamic)SolidEdge.objSEdoc).Windows.Item(1);
            SolidEdgeFramework.ViewStyle oViewStyle = (SolidEdgeFramework.ViewStyle)oWindow.View.ViewStyle;

            oViewStyle.BackgroundType = SolidEdgeFramework.SeBackgroundType.seBackgroundTypeSolid;
            // The checked casts throw OverflowException outside int range; the values LeseSetup
            // assigns come from int conversions, so they fit.
            oViewStyle.DropShadow = checked((int)lDrop);
            oViewStyle.FloorReflection = checked((int)lFloor);
            oViewStyle.HighQuality = checked((int)lHigh);

            // A positive type is cast to SeGradientType for a two-color gradient; 0, which a
            // missing type attribute reads as, takes the single-color branch.
            if (iType > 0)
            {
                oViewStyle.SetGradientBackground((SolidEdgeFramework.SeGradientType)iType, checked((int)cColor1), checked((int)cColor2), Missing.Value, Missing.Value);
            }
            else
            {
                // Without a gradient only cColor1 is used, as the application-wide background
                // color; cColor2 is ignored.
                SolidEdge.objApp.SetGlobalParameter(SolidEdgeFramework.ApplicationGlobalConstants.seApplicationGlobalColorBackground, cColor1);
                SolidEdge.objApp.SetGlobalParameter(SolidEdgeFramework.ApplicationGlobalConstants.seApplicationGlobalColorBackground, cColor1);
            }

            SolidEdge.objApp.SetGlobalParameter(SolidEdgeFramework.ApplicationGlobalConstants.seApplicationGlobalDisplayArcQuality, iSmooth);
            SolidEdge.objApp.SetGlobalParameter(SolidEdgeFramework.ApplicationGlobalConstants.seApplicationGlobalAutoSharpenLevel, iSharp);

            ((dynamic)oWindow.View).RefreshView(0);

            // The process ends right after the refresh, so the disabled, minimized form is never
            // used as a window.
            Environment.Exit(0);
        }

        public void LeseSetup()
        {
            objXML = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            objXML.XmlResolver = null;
            sXML = System.Windows.Forms.Application.StartupPath + "\\SEBackGroundSetUp.xml";

            // If loading fails the document stays empty, so both lookups return null; the Int
            // reads then report their own error and give 0.
            try
            {
                objXML.Load(sXML);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler beim Laden der Einstellungsdatei!\r\n\r\n" + sXML, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            try
            {
                sNodes = "/SEBackGroundSetUp/Background";
                oNode = objXML.SelectSingleNode(sNodes);
                iType = SolidEdge.LeseAttributeInt(oNode, "type");
                // The "&H" prefix makes the VB conversion read the text as hexadecimal, so "10"
                // gives 16. Invalid text throws to the catch below, leaving this field and every
                // later one in the block unchanged.
                cColor1 = Conversions.ToInteger("&H" + SolidEdge.LeseAttribute(oNode, "color1"));
                cColor2 = Conversions.ToInteger("&H" + SolidEdge.LeseAttribute(oNode, "color2"));
                lDrop = SolidEdge.LeseAttributeInt(oNode, "drop");
                lFloor = SolidEdge.LeseAttributeInt(oNode, "floor");
                lHigh = SolidEdge.LeseAttributeInt(oNode, "high");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // A separate block, so a failure among the Background values does not skip the Display
            // values.
            try
            {
                sNodes = "/SEBackGroundSetUp/Display";
                oNode = objXML.SelectSingleNode(sNodes);
                iSmooth = SolidEdge.LeseAttributeInt(oNode, "smooth");
                iSharp = SolidEdge.LeseAttributeInt(oNode, "sharp");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
