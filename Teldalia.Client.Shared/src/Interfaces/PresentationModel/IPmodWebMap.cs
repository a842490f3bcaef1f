/*
 * Declares the presentation model of a web map editor. It exposes maps, a selected map and node
 * type, web map settings and a video manager. Editing runs through an add, save and cancel cycle.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface IPmodWebMap
    {
        #region "public Property"

        SortedBindingList<Map> IPmodMaps { get; }
        TeldaliaNodeType IPmodSelectedNodeType { get; set; }
        IWebMapSetting IPmodWebMapSetting { get; }
        Map IPmodSelectedMap { get; set; }
        VideoManager VideoManager { get; }

        DataModel DataModel { get; }

        #endregion

        #region "public Function"

        bool IPmodIsSaveOK();
        bool IPmodIsAddingNew();
        /// <summary>
        /// Takes the node type to add and returns the new item as an object.
        /// </summary>
        object IPmodAddNew(TeldaliaNodeType nodeType);        
        /// <summary>
        /// Loads the given Map into the model.
        /// </summary>
        void IPmodLoadData(Map map);
        void IPmodEndNew();   
        void IPmodSaveChanges();
        void IPmodeCancelNew();
        void IPmodCancelChanges();

        #endregion
    }
}
