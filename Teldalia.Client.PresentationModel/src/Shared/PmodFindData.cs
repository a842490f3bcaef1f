/*
 * Keeps the state of a node search and answers its queries. Setting view types and node types
 * builds findNodeTypeInfos, a pick list of node types with one "All" entry per view. FindNodes
 * reads entity lists from the data service and keeps the entities whose named property equals the
 * value. GetFilteredView walks each view's node tree for nodes of one type and skips denied nodes.
 * SetViewTypes alone does not rebuild the pick list, so call it before SetFindNodeTypes. Selected
 * nodes, excluded types and property filters are held here for callers to read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Teldalia.Client.PresentationModel.Shared
{
    public class PmodFindData:IPmodFindData
    {
        /// <summary>
        /// FindNodes uses each member's name, through ToString, as the property name passed to the
        /// entity list's Filter, so renaming a member changes which property is searched; the
        /// labels from GetMethodTypeItem play no part in it.
        /// </summary>
        public enum FindMethodType
        {
            DisplayText,
            IP,
            Port,
            Description,
            Email,
            Telephone,
            Mobile
        }

        /// <summary>
        /// Every data lookup here goes through DataService, which reads this, so it must be
        /// non-null before any search or view call.
        /// </summary>
        IMCSConnecter branelorConnecter = null;
        /// <summary>
        /// MakeFindNodeTypes rebuilds this list. Node-type items are tagged with a TeldaliaNodeType
        /// and "All" items with a FindViewType. FindNodesCore also reads it to widen a search.
        /// </summary>
        List<GenericListItem> findNodeTypeInfos = new List<GenericListItem>();
        /// <summary>
        /// These are the types last given to SetFindNodeTypes. When it is empty, MakeFindNodeTypes
        /// falls back to each view's defaults, but GetFilterNodes yields nothing.
        /// </summary>
        List<TeldaliaNodeType> customNodeTypes = new List<TeldaliaNodeType>();
        /// <summary>
        /// GetFilteredView leaves these nodes out of its results; FindNodes does not consult this
        /// list.
        /// </summary>
        List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();
        SortedBindingList<ITeldaliaTreeNode> selectedNodes = new SortedBindingList<ITeldaliaTreeNode>();
        /// <summary>
        /// Views are searched in this order, and the first entry is the one ViewType reads and
        /// writes.
        /// </summary>
        List<FindViewType> findViewTypes = new List<FindViewType>();
        List<TeldaliaNodeType> deniedChildNodes = new List<TeldaliaNodeType>();

        List<TeldaliaNodeType> excludedNodeTypes = new List<TeldaliaNodeType>();

        List<FilterCriteria> propertyFilter = new List<FilterCriteria>();

        public PmodFindData(IMCSConnecter connection)
        {
            branelorConnecter = connection;
        }

        /// <summary>
        /// The connector is read on every access, so no data list is cached here.
        /// </summary>
        public IClientDataService DataService
        {
            get
            {
                return branelorConnecter.Data;
            }
        }

        public ITeldaliaTreeNode SelectedNode
        {
            get
            {
                if (SelectedNodes.Count <= 0) return null;
                return SelectedNodes[0];
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> SelectedNodes
        {
            get
            {
                return selectedNodes;
            }
        }

        protected List<FindViewType> ViewTypes
        {
            get
            {
                return findViewTypes;
            }
        }

        public FindViewType ViewType
        {
            // The current view is the first entry of ViewTypes, or None when the list is empty.
            get
            {
                if (ViewTypes.Count <= 0) return FindViewType.None;
                return ViewTypes[0];
            }

            set
            {
                // Setting the first view on an empty list does not build the pick list; only a
                // change to an existing first view rebuilds it.
                if (ViewTypes.Count <= 0)
                {
                    ViewTypes.Add(value);
                    return;
                }
                if (ViewTypes[0] == value) return;
                ViewTypes[0] = value;
                // Rebuilding from customNodeTypes, or from every view's defaults when none were
                // set, keeps the "All" entries and default types in line with the new view.
                MakeFindNodeTypes(customNodeTypes);
            }
        }

        public List<GenericListItem> FindNodeTypeInfos
        {
            get
            {
                return findNodeTypeInfos;
            }
        }

        public List<TeldaliaNodeType> DeniedChildNodes
        {
            get { return deniedChildNodes; }
        }

        /// <summary>
        /// Rebuilds findNodeTypeInfos from scratch. With no types given, it joins the defaults of
        /// every view in view order and drops repeats: views [System, CustomGroup] give System's 11
        /// types plus CustomGroup, the only new one, for 12 types and 2 "All" entries, 14 items in
        /// all. Types that are given are used as they are, repeats included.
        /// </summary>
        void MakeFindNodeTypes(List<TeldaliaNodeType> nodeTypes)
        {
            if (nodeTypes == null || nodeTypes.Count <= 0)
            {
                // The reassignment is local, so customNodeTypes stays empty and the defaults are
                // worked out again on each rebuild.
                nodeTypes = new List<TeldaliaNodeType>();
                foreach (FindViewType viewType in ViewTypes)
                {
                    foreach (TeldaliaNodeType sType in GetDefaultNodeTypes(viewType))
                        if (!nodeTypes.Contains(sType)) nodeTypes.Add(sType);
                }
            }
            findNodeTypeInfos.Clear();
            foreach (TeldaliaNodeType sType in nodeTypes)
            {
                findNodeTypeInfos.Add(new GenericListItem(TeldaliaNodeTypeInfo.GetStringForNodeType(sType), sType));
            }
            // Each "All" entry is inserted at index 0, so these entries come before the node types
            // and in reverse view order. With views [SystemView, Schedule], the list starts "All
            // (Schedule)", then "All (System View)". Their tag is a FindViewType, not a
            // TeldaliaNodeType, which is how readers of this list tell them apart.
            foreach (FindViewType viewType in ViewTypes)
            {
                string sAll = string.Format("{0} ({1})", Properties.Resources.All, GetDisplayText(viewType));
                findNodeTypeInfos.Insert(0, new GenericListItem(sAll, viewType));
            }
        }

        /// <summary>
        /// Supplies the view name shown in its "All" entry; a view type outside these cases, such
        /// as None, gets an empty name.
        /// </summary>
        string GetDisplayText(FindViewType viewType)
        {
            switch (viewType)
            {
                case FindViewType.System:
                    return Properties.Resources.SystemView;

                case FindViewType.CustomGroup:
                    return Properties.Resources.CustomGroupViewWithDevices;

                case FindViewType.OnlyCustomGroup:
                    return Properties.Resources.CustomGroupView;

                case FindViewType.Schedule:
                    return Properties.Resources.Schedule;

                case FindViewType.User:
                    return Properties.Resources.User;

                case FindViewType.MacroAlarm:
                    return "Macro Alarm";

            }
            return "";
        }

        /// <summary>
        /// Lists the node types a view offers by default; an unlisted view type yields an empty
        /// list. Several views share types, and MakeFindNodeTypes removes the repeats.
        /// </summary>
        List<TeldaliaNodeType> GetDefaultNodeTypes( FindViewType viewType)
        {
            List<TeldaliaNodeType> sam = new List<TeldaliaNodeType>();

            switch (viewType)
            {
              
                case FindViewType.System:
                    sam.Add(TeldaliaNodeType.Decoder);
                    sam.Add(TeldaliaNodeType.VideoServer);
                    sam.Add(TeldaliaNodeType.IPCamera);
                    sam.Add(TeldaliaNodeType.NVR);
                    sam.Add(TeldaliaNodeType.DVR);
                    sam.Add(TeldaliaNodeType.Video);
                    sam.Add(TeldaliaNodeType.DiscoveryDecoder);
                    sam.Add(TeldaliaNodeType.DiscoveryEncoder);
                    sam.Add(TeldaliaNodeType.UnknownServerOrDevices);
                    sam.Add(TeldaliaNodeType.Host);
                    sam.Add(TeldaliaNodeType.MediaControlServer);
                    return sam;

                case FindViewType.CustomGroup:
                    sam.Add(TeldaliaNodeType.NVR);
                    sam.Add(TeldaliaNodeType.DVR);
                    sam.Add(TeldaliaNodeType.Video);
                    sam.Add(TeldaliaNodeType.DiscoveryDecoder);
                    sam.Add(TeldaliaNodeType.DiscoveryEncoder);
                    sam.Add(TeldaliaNodeType.UnknownServerOrDevices);
                    sam.Add(TeldaliaNodeType.Host);
                    sam.Add(TeldaliaNodeType.MediaControlServer);
                    sam.Add(TeldaliaNodeType.CustomGroup);
                    return sam;

                case FindViewType.OnlyCustomGroup:
                    sam.Add(TeldaliaNodeType.CustomGroup);
                    return sam;

                case FindViewType.User:
                    sam.Add(TeldaliaNodeType.User);
                    sam.Add(TeldaliaNodeType.Role);
                    return sam;

                case FindViewType.Schedule:
                    sam.Add(TeldaliaNodeType.External);
                    return sam;

                case FindViewType.MacroAlarm:
                    sam.Add(TeldaliaNodeType.Macro);
                    sam.Add(TeldaliaNodeType.Alarm);
                    sam.Add(TeldaliaNodeType.AlarmDefinition);
                    return sam;
            }
            return sam;
        }

        /// <summary>
        /// GetEntityListByType returns the list as object, so this searches it by reflection. It
        /// calls the list's Filter(string, object, FilterType) with Equals, so only exact matches
        /// survive. It then calls the result's generic ConvertItemType to retype it as a list of
        /// ITeldaliaTreeNode. A list type that lacks either method makes the call throw here.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> FindNodesCore(object objList, string property, object objValue)
        {
          
            SortedBindingList<ITeldaliaTreeNode> view = null;

            MethodInfo miFilter = objList.GetType().GetMethod("Filter", new Type[]{ typeof(string), typeof(object), typeof(FilterType) });
            object objView = miFilter.Invoke(objList, new object[] { property, objValue, FilterType.Equals });
            miFilter = objView.GetType().GetMethod("ConvertItemType", BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            MethodInfo miConvert = miFilter.MakeGenericMethod(typeof(ITeldaliaTreeNode));
            view = (SortedBindingList<ITeldaliaTreeNode>)miConvert.Invoke(objView, null);
            return view;
        }

        /// <summary>
        /// Searches one node type's entity list. When that type has no related entity type, it
        /// searches every node type in the pick list that has one.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> FindNodesCore(TeldaliaNodeType findNode, string property, object objValue)
        {

            SortedBindingList<ITeldaliaTreeNode> view = null;
            Type type = TeldaliaNodeTypeInfo.GetRelatedEntityType(findNode);
            object objView = null;
            // This branch relies on findNodeTypeInfos being built. The tag check skips "All"
            // entries, and a node found under several types is added once.
            if (type == null)
            {
                view = new SortedBindingList<ITeldaliaTreeNode>();
                SortedBindingList<ITeldaliaTreeNode> foundNodes = null;
                foreach (GenericListItem genItem in findNodeTypeInfos)
                {
                    if (genItem.Tag is TeldaliaNodeType)
                    {
                        type = TeldaliaNodeTypeInfo.GetRelatedEntityType((TeldaliaNodeType)genItem.Tag);
                        if (type != null)
                        {
                            objView = DataService.GetEntityListByType(type);
                            foundNodes = FindNodesCore(objView, property, objValue);
                            foreach (ITeldaliaTreeNode node in foundNodes)
                            {
                                if (!view.Contains(node))
                                    view.Add(node);
                            }
                        }
                    }
                }
            }
            else
            {

                objView = DataService.GetEntityListByType(type);
                view = FindNodesCore(objView, property, objValue);
            }
            return view;
        }

        /// <summary>
        /// Pairs a display label with the method. The label can differ from the enum name (Email
        /// shows as "Mail", DisplayText as "Name"), while the tag keeps the enum that FindNodes
        /// turns into the property name.
        /// </summary>
        GenericListItem GetMethodTypeItem(FindMethodType type)
        {
            string sName = "";
            switch (type)
            {
                case FindMethodType.DisplayText:
                    sName = "Name";
                    break;

                case FindMethodType.Description:
                    sName = "Description";
                    break;

                case FindMethodType.IP:
                    sName = "IP";
                    break;

                case FindMethodType.Port:
                    sName = "Port";
                    break;

                case FindMethodType.Email:
                    sName = "Mail";
                    break;

                case FindMethodType.Telephone:
                    sName = "Telephone";
                    break;

                case FindMethodType.Mobile:
                    sName = "Mobile";
                    break;
            }
            return new GenericListItem(sName, type);
        }

       

        /// <summary>
        /// Walks the whole subtree depth-first. Children are visited even when their parent is
        /// denied or of another type, so a match deep under a non-matching node is still found, and
        /// each node is added once.
        /// </summary>
        void AddNodeToFilteredView(IList<ITeldaliaTreeNode> childNodes,
                                    TeldaliaNodeType filterType,ref List<ITeldaliaTreeNode> view)
        {
            foreach (ITeldaliaTreeNode node in childNodes)
            {
                if (node.GetNodeType() == filterType && !view.Contains(node) && !deniedNodes.Contains(node))
                {
                    view.Add(node);
                }
                if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                {
                    AddNodeToFilteredView(node.ChildNodes, filterType, ref view);
                }
            }
        }

        /// <summary>
        /// The property filtered on is the enum name: for FindMethodType.Email it is "Email", not
        /// the "Mail" label.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> FindNodes(TeldaliaNodeType findNode, FindMethodType type, object objValue)
        {
            return FindNodesCore(findNode, type.ToString(), objValue);
        }

        /// <summary>
        /// Chooses rows by the node's runtime class name, so only the classes named exactly Server,
        /// Device, User and Role produce rows. Any other node, including a subclass with another
        /// name, gives an empty list.
        /// </summary>
        public SortedBindingList<GenericListItem> GetDetailInformations(ITeldaliaTreeNode node)
        {
            SortedBindingList<GenericListItem> sbltGenItem = new SortedBindingList<GenericListItem>();
            switch (node.GetType().Name)
            {
                case "Server":
                    Server server = node as Server;
                    sbltGenItem.Add(new GenericListItem("HostName", server.HostName));
                    sbltGenItem.Add(new GenericListItem("IP", server.IP));
                    break;

                case "Device":
                    Device device = node as Device;
                    sbltGenItem.Add(new GenericListItem("Custom Group", device.CustomGroupName));
                    sbltGenItem.Add(new GenericListItem("Site", device.SiteName));
                    sbltGenItem.Add(new GenericListItem("Model", device.DeviceModelName));
                    // The Network Address row is added only for IP devices, so a Device gives four
                    // or five rows.
                    if (device.IsIPDevice) sbltGenItem.Add(new GenericListItem("Network Address", device.NetAddress));
                    sbltGenItem.Add(new GenericListItem("Description", device.Description));
                    break;

                case "User":
                    User user = node as User;
                    sbltGenItem.Add(new GenericListItem("Email", user.Email));
                    sbltGenItem.Add(new GenericListItem("Telephone", user.Telephone));
                    sbltGenItem.Add(new GenericListItem("Mobile", user.Mobile));
                    break;

                case "Role":
                    Role role = node as Role;
                    sbltGenItem.Add(new GenericListItem("Description", role.Description));
                    break;
            }

            return sbltGenItem;
        }

        public void Dispose()
        {
           
        }

        /// <summary>
        /// Returns the pick list's node types in list order, leaving out the "All" entries.
        /// </summary>
        public List<TeldaliaNodeType> GetFindNodeTypes()
        {
            List<TeldaliaNodeType> types = new List<TeldaliaNodeType>();
            foreach (GenericListItem genItem in FindNodeTypeInfos)
            {
                if(genItem.Tag is TeldaliaNodeType) types.Add((TeldaliaNodeType)genItem.Tag);
            }
            return types;
        }

        /// <summary>
        /// Collects nodes of one type from each view's tree in turn into a single list without
        /// repeats, leaving out denied nodes. The views are read fresh from DataService on each
        /// call.
        /// </summary>
        public List<ITeldaliaTreeNode> GetFilteredView(TeldaliaNodeType type)
        {
            List<ITeldaliaTreeNode> filteredNodes = new List<ITeldaliaTreeNode>();
            foreach (FindViewType viewType in findViewTypes)
            {
                AddNodeToFilteredView(GetView(viewType), type, ref filteredNodes);
            }
            return filteredNodes;
        }

        /// <summary>
        /// DisplayText always comes first. Further methods depend on the entity class name, so a
        /// type with no related entity class, or an unlisted one, offers only DisplayText. Example:
        /// a type whose entity class is User yields Name, Description, Mail, Mobile, Telephone.
        /// </summary>
        public List<GenericListItem> GetMethodTypes(TeldaliaNodeType nodeType)
        {
            Type validationType = TeldaliaNodeTypeInfo.GetRelatedEntityType(nodeType);
            List<GenericListItem> methodTypes = new List<GenericListItem>();

            if (validationType == null)
            {
                methodTypes.Add(GetMethodTypeItem(FindMethodType.DisplayText));
                return methodTypes;
            }

            methodTypes.Add(GetMethodTypeItem(FindMethodType.DisplayText));

            switch (validationType.Name)
            {
                case "Server":
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.IP));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Port));
                    break;

                case "Device":
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.IP));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Port));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Description));
                    break;

                case "User":
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Description));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Email));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Mobile));
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Telephone));
                    break;

                case "Role":
                    methodTypes.Add(GetMethodTypeItem(FindMethodType.Description));
                    break;
            }

            return methodTypes;
        }

        /// <summary>
        /// Copies the given types and rebuilds the pick list at once. An empty list makes it fall
        /// back to the current views' defaults, so set the view types first.
        /// </summary>
        public void SetFindNodeTypes(List<TeldaliaNodeType> nodeTypes)
        {
            customNodeTypes.Clear();
            customNodeTypes.AddRange(nodeTypes);
            MakeFindNodeTypes(customNodeTypes);
        }

        /// <summary>
        /// The given list is copied, and it takes effect on the next GetFilteredView or
        /// GetFilterNodes call.
        /// </summary>
        public void SetDeniedNodes(List<ITeldaliaTreeNode> nodes)
        {
            deniedNodes.Clear();
            deniedNodes.AddRange(nodes);
        }

        public void SetSelectedNode(ITeldaliaTreeNode node)
        {
            SelectedNodes.Clear();
            SelectedNodes.Add(node);
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so a later SetSelectedNode clears and
        /// refills that same list.
        /// </summary>
        public void SetSelectedNodes(SortedBindingList<ITeldaliaTreeNode> nodes)
        {
            selectedNodes = nodes;
        }

        /// <summary>
        /// Maps each find view to the data service's tree view; any other value, such as None,
        /// gives null.
        /// </summary>
        public List<ITeldaliaTreeNode> GetView(FindViewType viewType)
        {
            switch (viewType)
            {
                case FindViewType.System:
                    return DataService.GetView(TeldaliaViewType.SystemView);

                case FindViewType.CustomGroup:
                    return DataService.GetView(TeldaliaViewType.SystemCustomGroupView);

                case FindViewType.OnlyCustomGroup:
                    return DataService.GetView(TeldaliaViewType.CustomGroupView);

                case FindViewType.User:
                    return DataService.GetView(TeldaliaViewType.UserRoleView);

                case FindViewType.Schedule:
                    return DataService.GetView(TeldaliaViewType.ScheduleView);

                case FindViewType.MacroAlarm:
                    return DataService.GetView(TeldaliaViewType.MacroAlarmView);
            }
            return null;
        }

        

        /// <summary>
        /// Returns the live list; editing it does not rebuild the pick list, unlike the ViewType
        /// setter.
        /// </summary>
        public List<FindViewType> GetViewTypes()
        {
            return findViewTypes;
        }

        /// <summary>
        /// Replaces the views without rebuilding findNodeTypeInfos; call SetFindNodeTypes
        /// afterwards so the "All" entries and defaults follow.
        /// </summary>
        public void SetViewTypes(List<FindViewType> types)
        {
            findViewTypes.Clear();
            findViewTypes.AddRange(types);
        }

        public void SetExcludedNodeTypes(List<TeldaliaNodeType> nodeTypes)
        {
            excludedNodeTypes.Clear();
            excludedNodeTypes.AddRange(nodeTypes);
        }

        /// <summary>
        /// Returns the stored list itself, so callers see later Set calls and can change its
        /// contents.
        /// </summary>
        public List<TeldaliaNodeType> GetExcludedNodeTypes()
        {
            return excludedNodeTypes;
        }

        public void SetPropertyFilter(List<FilterCriteria> filterItems)
        {
            propertyFilter.Clear();
            foreach (FilterCriteria filter in filterItems)
            {
                propertyFilter.Add(filter);
            }
        }

        public List<FilterCriteria> GetPropertyFilter()
        {
            return propertyFilter;
        }

        /// <summary>
        /// Gathers GetFilteredView results for each custom node type in turn. With no custom types
        /// set it returns an empty list, unlike MakeFindNodeTypes, which falls back to defaults. A
        /// type listed twice gives its nodes twice.
        /// </summary>
        public List<ITeldaliaTreeNode> GetFilterNodes()
        {
            List<ITeldaliaTreeNode> filterNodes = new List<ITeldaliaTreeNode>();
            foreach (TeldaliaNodeType type in customNodeTypes)
            {
                filterNodes.AddRange(GetFilteredView(type));
            }
            return filterNodes;
        }
    }
}
