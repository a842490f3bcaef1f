// Stand-in for DevExpress namespaces that the clients import but take no type from: each holds only a marker,
// so that the client's using directive resolves.
namespace DevExpress.Data.Filtering { internal class NamespaceMarker { } }
namespace DevExpress.Data.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.Skins { internal class NamespaceMarker { } }
namespace DevExpress.Tutorials { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Controls { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Paint { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010 { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Themes { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Items { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Helpers.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Native { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class NamespaceMarker { } }
namespace DevExpress.XtraNavBar.Painter { internal class NamespaceMarker { } }
namespace DevExpress.XtraPrintingLinks { internal class NamespaceMarker { } }
namespace DevExpress.XtraReports.Design { internal class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.DragAndDrop { internal class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Nodes.Operations { internal class NamespaceMarker { } }
