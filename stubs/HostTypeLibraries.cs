// Stands in for the CAD host's type libraries, which are not to be had here. It declares only the
// types and members that src/ names, so that the program compiles; nothing implements them, since
// the program only ever reaches them through a running host session.
namespace SEInstallDataLib
{
    public interface SEInstallData { }
}

namespace SolidEdgeFramework
{
    public enum DocumentTypeConstants
    {
        igPartDocument,
        igSyncPartDocument,
        igSheetMetalDocument,
        igSyncSheetMetalDocument,
        igAssemblyDocument,
        igWeldmentAssemblyDocument,
        igSyncAssemblyDocument,
        igDraftDocument
    }

    public enum SeBackgroundType { seBackgroundTypeSolid }

    /// <summary>
    /// This enum is empty here, so no gradient type can be named, whereas the host's type library
    /// defines named gradient types.
    /// </summary>
    public enum SeGradientType { }

    public enum ApplicationGlobalConstants
    {
        seApplicationGlobalColorBackground,
        seApplicationGlobalDisplayArcQuality,
        seApplicationGlobalAutoSharpenLevel
    }

    /// <summary>
    /// The interfaces here are declared without the ComImport and Guid attributes that the host's
    /// interop interfaces carry, so none of them can stand for a COM object from a running session.
    /// </summary>
    public interface Application
    {
        string Version { get; }
        string ActiveEnvironment { get; }
        object ActiveDocument { get; }
        DocumentTypeConstants ActiveDocumentType { get; }
        void SetGlobalParameter(ApplicationGlobalConstants Parameter, object Value);
    }

    public interface Window
    {
        View View { get; }
    }

    public interface View
    {
        object ViewStyle { get; }
    }

    public interface ViewStyle
    {
        SeBackgroundType BackgroundType { get; set; }
        int DropShadow { get; set; }
        int FloorReflection { get; set; }
        int HighQuality { get; set; }
        void SetGradientBackground(SeGradientType GradientType, int Color1, int Color2, object Arg4, object Arg5);
    }

    public interface PropertySets
    {
        int Count { get; }
        Properties Item(object Index);
    }

    public interface Properties
    {
        int Count { get; }
        string Name { get; }
        Property Item(object Index);
    }

    public interface Property
    {
        string Name { get; }
        object Value { get; }
    }

    public interface UnitsOfMeasure { }
    public interface UnitOfMeasure { }
    public interface Variables { }
    public interface variable { }
    public interface VariableList { }
    public interface Layers { }
    public interface Layer { }
    public interface FaceStyles { }
    public interface FaceStyle { }
}

namespace SolidEdgeFrameworkSupport
{
    public interface Dimensions { }
    public interface Dimension { }
    public interface DatumFrames { }
    public interface DatumFrame { }
    public interface DatumTargets { }
    public interface DatumTarget { }
    public interface FeatureControlFrames { }
    public interface FeatureControlFrame { }
    public interface Balloons { }
    public interface Balloon { }
    public interface SurfaceFinishSymbols { }
    public interface SurfaceFinishSymbol { }
    public interface CornerAnnotations { }
    public interface CornerAnnotation { }
    public interface Point2d { }
}

namespace SolidEdgePart
{
    public interface PartDocument { }
    public interface SheetMetalDocument { }
}

namespace SolidEdgeAssembly
{
    public interface AssemblyDocument { }
}

namespace SolidEdgeDraft
{
    public interface DraftDocument { }
    public interface Blocks { }
    public interface Block { }
    public interface Tables { }
    public interface Table { }
    public interface TableCell { }
}
