/*
 * Holds a process-wide link to a running Solid Edge instance and its active document in static
 * fields, plus XML attribute readers with fallbacks. SolidEdgeTest must run first: it attaches to
 * the application and fills objApp, objSEdoc, strSEType and the document reference for the active
 * type, which callers such as the background form read afterwards. The attribute readers never let
 * an exception out; they show a message box and return an empty string or zero. Most fields in the
 * collections region are never assigned in this class and stay null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SEBackGround
{
    internal static class SolidEdge
    {
        public const double PI = 3.14159265358979;
        /// <summary>
        /// Degrees per radian, about 57.2958; multiplying an angle in radians by rad gives degrees.
        /// </summary>
        public const double rad = 180 / PI;

        public static SEInstallDataLib.SEInstallData objInst;
        public static string sInstallPath;

        public static string strSEType;
        public static int iSEDocTyp;
        /// <summary>
        /// The application's version string split at each dot, parts kept as text in order.
        /// </summary>
        public static string[] strSEVersion;

        /// <summary>
        /// SolidEdgeTest sets only the document field that matches the active type and never clears
        /// the others. A field set on an earlier call can therefore outlast a change of document.
        /// </summary>
        public static SolidEdgeFramework.Application objApp = null;
        public static SolidEdgePart.PartDocument objParDoc = null;
        public static SolidEdgePart.SheetMetalDocument objPsmDoc = null;
        public static SolidEdgeAssembly.AssemblyDocument objAsmDoc = null;
        public static SolidEdgeDraft.DraftDocument objDftDoc = null;
        public static object objSEdoc = null;
        #region Collections Faces
        public static SolidEdgeFramework.UnitsOfMeasure objUOMs = null;
        public static SolidEdgeFramework.UnitOfMeasure objUOM = null;
        public static SolidEdgeFrameworkSupport.Dimensions objDimensions = null;
        public static SolidEdgeFrameworkSupport.Dimension objDimension = null;
        public static SolidEdgeFrameworkSupport.DatumFrames objDatums = null;
        public static SolidEdgeFrameworkSupport.DatumFrame objDatum = null;
        public static SolidEdgeFrameworkSupport.DatumTargets objDatumTargets = null;
        public static SolidEdgeFrameworkSupport.DatumTarget objDatumTarget = null;
        public static SolidEdgeFrameworkSupport.FeatureControlFrames objFuls = null;
        public static SolidEdgeFrameworkSupport.FeatureControlFrame objFuL = null;
        public static SolidEdgeFrameworkSupport.Balloons objBalloons = null;
        public static SolidEdgeFrameworkSupport.Balloon objBalloon = null;
        public static SolidEdgeFrameworkSupport.SurfaceFinishSymbols objSFSs = null;
        public static SolidEdgeFrameworkSupport.SurfaceFinishSymbol objSFS = null;
        public static SolidEdgeFrameworkSupport.CornerAnnotations objCASs = null;
        public static SolidEdgeFrameworkSupport.CornerAnnotation objCAS = null;
        public static SolidEdgeDraft.Blocks objBlocks = null;
        public static SolidEdgeDraft.Block objBlock = null;
        public static SolidEdgeFramework.Variables objVariables = null;
        public static SolidEdgeFramework.variable objVariable = null;
        public static SolidEdgeFramework.VariableList objVarList = null;
        public static SolidEdgeFrameworkSupport.Point2d objPoint = null;
        public static SolidEdgeFramework.Layers objLayers = null;
        public static SolidEdgeFramework.Layer objLayer = null;
        public static SolidEdgeDraft.Tables objTables = null;
        public static SolidEdgeDraft.Table objTable = null;
        public static SolidEdgeDraft.TableCell objCell = null;
        public static SolidEdgeFramework.Property objProperty = null;
        public static SolidEdgeFramework.Properties objProperties = null;
        public static SolidEdgeFramework.PropertySets objPropSets = null;
        public static SolidEdgeFramework.FaceStyles objStyles = null;
        public static SolidEdgeFramework.FaceStyle objStyle = null;
        #endregion

        public static bool bLizenz = false;

        public static Dictionary<short, short> dicAlignments = new Dictionary<short, short>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so a second call fails at
        /// the first entry. The map is 0→16, 1→32, 2→64.
        /// </summary>
        public static void SetzeAlignments()
        {
            dicAlignments.Add(0, 16);
            dicAlignments.Add(1, 32);
            dicAlignments.Add(2, 64);
        }

        /// <summary>
        /// Returns true only when every step succeeds. Fields assigned before a failure keep their
        /// new values even when false is returned.
        /// </summary>
        public static bool SolidEdgeTest()
        {
            try
            {
                // GetObject with a null path and a ProgID attaches to an already running instance;
                // it starts none and throws if none is running.
                objApp = (SolidEdgeFramework.Application)Interaction.GetObject(null, "SolidEdge.Application");

                strSEVersion = objApp.Version.Split('.');
                strSEType = objApp.ActiveEnvironment.ToLower();
                objSEdoc = objApp.ActiveDocument;
                iSEDocTyp = (int)objApp.ActiveDocumentType;
                // These dynamic reads throw when objSEdoc is null, so having no active document
                // also ends in false.
                objUOMs = ((dynamic)objSEdoc).UnitsOfMeasure;
                objVariables = ((dynamic)objSEdoc).Variables;
                objPropSets = ((dynamic)objSEdoc).Properties;
                // Draft documents get no objStyles, and types not listed leave every document
                // field as it was.
                switch ((SolidEdgeFramework.DocumentTypeConstants)iSEDocTyp)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                    case SolidEdgeFramework.DocumentTypeConstants.igSyncPartDocument:
                        objParDoc = (SolidEdgePart.PartDocument)objApp.ActiveDocument;
                        objStyles = ((dynamic)objSEdoc).FaceStyles;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                    case SolidEdgeFramework.DocumentTypeConstants.igSyncSheetMetalDocument:
                        objPsmDoc = (SolidEdgePart.SheetMetalDocument)objApp.ActiveDocument;
                        objStyles = ((dynamic)objSEdoc).FaceStyles;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                    case SolidEdgeFramework.DocumentTypeConstants.igWeldmentAssemblyDocument:
                    case SolidEdgeFramework.DocumentTypeConstants.igSyncAssemblyDocument:
                        objAsmDoc = (SolidEdgeAssembly.AssemblyDocument)objApp.ActiveDocument;
                        objStyles = ((dynamic)objSEdoc).FaceStyles;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                        objDftDoc = (SolidEdgeDraft.DraftDocument)objApp.ActiveDocument;
                        break;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static void Setze_Farben()
        {
        }

        /// <summary>
        /// Walks every property of every set with 1-based indices from 1 to Count. For each it
        /// builds a tab-separated line of set index, property index, set name, property name and
        /// value. It needs objPropSets from SolidEdgeTest; while that field is null, reading Count
        /// throws.
        /// </summary>
        public static void Liste_Eigenschaften()
        {
            SolidEdgeFramework.PropertySets oPropSets = objPropSets;
            int iSets = oPropSets.Count;
            for (int i = 1; i <= iSets; i++)
            {
                int iProps = oPropSets.Item(i).Count;
                for (int j = 1; j <= iProps; j++)
                {
                    string sZeile = i + "\t" + j + "\t" + oPropSets.Item(i).Name + "\t" + oPropSets.Item(i).Item(j).Name + "\t" + oPropSets.Item(i).Item(j).Value;
                }
            }
            oPropSets = null;
        }

        /// <summary>
        /// Returns the trimmed attribute text, or "" when the attribute is missing or the read
        /// fails.
        /// </summary>
        public static string LeseAttribute(XmlNode xmlZeile, string sWas)
        {
            string sWert = "";
            try
            {
                if (xmlZeile.Attributes[sWas] != null)
                    sWert = xmlZeile.Attributes[sWas].Value.Trim();
            }
            catch (Exception ex)
            {
                // When the node itself is null the ?. keeps this line from throwing and the name
                // part is empty.
                MessageBox.Show(ex.Message + "\r\n\r\n" + xmlZeile?.Name, "Fehler bei LeseAttribute ");
            }
            return sWert;
        }

        /// <summary>
        /// Gives 0 for a missing attribute and for text that cannot convert. The VB conversion also
        /// accepts "&amp;H" hex and rounds decimals, so "3.7" gives 4.
        /// </summary>
        public static int LeseAttributeInt(XmlNode xmlZeile, string sWas)
        {
            int iWert = 0;
            try
            {
                if (xmlZeile.Attributes[sWas] != null)
                    iWert = Conversions.ToInteger(xmlZeile.Attributes[sWas].Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + xmlZeile?.Name, "Fehler bei LeseAttribute als Ineteger");
            }
            return iWert;
        }

        /// <summary>
        /// Same pattern as LeseAttributeInt with a double result, so it returns 0 for a missing or
        /// unconvertible attribute.
        /// </summary>
        public static double LeseAttributeDbl(XmlNode xmlZeile, string sWas)
        {
            double dWert = 0d;
            try
            {
                if (xmlZeile.Attributes[sWas] != null)
                    dWert = Conversions.ToDouble(xmlZeile.Attributes[sWas].Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + xmlZeile?.Name, "Fehler bei LeseAttribute als Double");
            }
            return dWert;
        }
    }
}
