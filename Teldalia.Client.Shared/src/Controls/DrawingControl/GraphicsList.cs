/*
 * Keeps the drawing objects of a canvas in z-order and handles painting, selection, reordering and
 * persistence for them. Index 0 is the front: Add inserts there, and Draw paints from the last
 * index down so index 0 ends up on top. Each object keeps its own Selected flag, and every
 * selection method reads or sets that flag. Binary serialization writes a count, then for each
 * index a "Type{i}" entry and the object's own data; the protected constructor reads them back in
 * the same order. ObjectChangedEventArgs carries its own list of the objects an event refers to.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    [Serializable]
    public class GraphicsList : ISerializable
    {
        #region Local Variable

        /// <summary>
        /// Key for the number of objects; it is written first so the deserializing constructor
        /// knows how many indexed entries to read.
        /// </summary>
        private const string entryCount = "Count";
        /// <summary>
        /// Prefix for the per-object type keys (index 0 gives "Type0", index 1 gives "Type1");
        /// LoadXMLData also uses it as the name of the XML attribute it reads.
        /// </summary>
        private const string entryType = "Type";
        #endregion

        #region Privae Variables

        /// <summary>
        /// List order is the z-order. Index 0 is painted last and so appears on top of every later
        /// index.
        /// </summary>
        private System.Collections.Generic.List<DrawObject> graphicsList;

        #endregion

        #region Class Constructors

        // Creates an empty GraphicsList
        public GraphicsList()
        {
            graphicsList = new System.Collections.Generic.List<DrawObject>();
        }
        #endregion

        #region Class ISerializable Implementation

        // Deserialize a GraphicsList
        protected GraphicsList(SerializationInfo info, StreamingContext context)
        {
            // Reads exactly the key layout that GetObjectData writes: the count, then for each
            // index a type name followed by the object's own entries under that index.
            graphicsList = new System.Collections.Generic.List<DrawObject>();
            // Get the count of objects
            int objectCount = info.GetInt32(entryCount);

            // Loop through and create the new objects
            string typeName;
            DrawObject drawObject;

            for (int i = 0; i < objectCount; i++)
            {
                // First type name and create an instance
                typeName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, i));
                // The type is looked up by full name only in the executing assembly, which matches
                // the FullName values that GetObjectData stores.
                drawObject = (DrawObject)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeName);

                // Then ask the object to load from the stream
                drawObject.LoadFromStream(info, i);
                // Appends instead of calling Add, so index i is restored at index i and the saved
                // z-order is kept; Add would reverse it.
                graphicsList.Add(drawObject);
            }
        }

        // Serialize a GraphicsList
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The count goes first because the reader loops on it to find the indexed keys.
            info.AddValue(entryCount, graphicsList.Count);

            int saveIndex = 0;
            foreach (DrawObject drawObject in graphicsList)
            {
                // The shared saveIndex ties this type entry to the entries that SaveToStream
                // writes for the same object, so the reader can pair them again.
                info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, saveIndex), drawObject.GetType().FullName);
                drawObject.SaveToStream(info, saveIndex);
                saveIndex++;
            }
        }
        #endregion

        #region Class Private XML Serialize

        /// <summary>
        /// Builds at most one object. Only the first "Figure" element's Type attribute chooses the
        /// class, and the whole xmlParent is then handed to that object to read. If there is no
        /// Figure element, nothing is added.
        /// </summary>
        public void LoadXMLData(XmlElement xmlParent)
        {
            XmlNodeList childNodeList;
            // GetElementsByTagName searches all descendants of xmlParent, not just its direct
            // children.
            childNodeList = xmlParent.GetElementsByTagName("Figure");
            if (childNodeList.Count == 0)
            {
                return;
            }

            // Get the count of objects
            XmlElement objectNode = (XmlElement)childNodeList.Item(0);
            string typeName = objectNode.GetAttribute(entryType);
            // Loop through and create the new objects
            string typePrefix = typeof(DrawObject).Namespace + ".Draw";
            // The class name is the DrawObject namespace plus ".Draw" plus the attribute value;
            // for example, Type="Line" gives that namespace followed by ".DrawLine".
            string typeString = typePrefix + typeName;


            DrawObject drawObject;

            drawObject = (DrawObject)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(typeString);

            drawObject.LoadXMLNode(xmlParent);
            // Add places the loaded object at index 0, the top of the z-order.
            Add(drawObject);
        }

        /// <summary>
        /// Writes only the first object whose ID equals objectID, inside a new "Area" element under
        /// xmlParent. If no object matches, the document is left unchanged.
        /// </summary>
        public void MakeXMLData(int objectID, XmlDocument xmlDoc, XmlElement xmlParent)
        {
            XmlElement areaElement;
            DrawObject drawObject = null;
            foreach (DrawObject drawObj in graphicsList)
            {
                if (drawObj.ID == objectID)
                {
                    drawObject = drawObj;
                    break;
                }
            }

            if (drawObject == null)
            {
                return;
            }
            // The Area element is attached to the parent before the object fills in its content.
            areaElement = xmlDoc.CreateElement("Area");
            xmlParent.AppendChild(areaElement);
            drawObject.MakeXMLNode(xmlDoc, areaElement);
        }

        #endregion

        #region Class Methods

        public void ShowTitle(bool show)
        {
            var gcount = graphicsList.Count;
            for (var n = gcount - 1; n >= 0; --n)
            {
                graphicsList[n].ShowTitle = show;
            }
        }

        // Calls the Draw method on each GraphicsObject in the list
        // Passes through true to highlight selected ojects
        public void Draw(System.Drawing.Graphics g, bool showTracker)
        {
            // Walks from the back to the front so lower indices are painted later and appear on
            // top.
            var gcount = graphicsList.Count;
            for (var n = gcount - 1; n >= 0; --n)
            {
                var drawObject = graphicsList[n];
                drawObject.Draw(g);


                // Each tracker is drawn right after its own object, so an object painted later can
                // cover an earlier object's tracker. No trackers are drawn when showTracker is
                // false.
                if (drawObject.Selected)
                {
                    if (showTracker)
                    {
                        drawObject.DrawTracker(g);
                    }
                }
            }
        }

        // Dumps the object state to the debug output for diagnostics
        public void Dump()
        {
            System.Diagnostics.Trace.WriteLine("");
            foreach (DrawObject drawObject in graphicsList)
            {
                drawObject.Dump();
            }
        }

        /// <summary>
        /// Returns whether anything was removed: true for a list of 3 objects, false when the list
        /// is already empty.
        /// </summary>
        public bool Clear()
        {
            var gcount = graphicsList.Count;
            var retVal = gcount > 0;
            graphicsList.Clear();
            return retVal;
        }
        #endregion

        #region Class Properties

        public int Count
        {
            get { return graphicsList.Count; }
        }

        public DrawObject this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                return index >= 0 && index < graphicsList.Count ? graphicsList[index] : null;
            }
        }

        public int SelectionCount
        {
            get
            {
                // Counts by walking the Selection iterator, so each read visits the whole list.
                var count = 0;

                foreach (var o in Selection)
                {
                    count++;
                }

                return count;
            }
        }

        /// <summary>
        /// A lazy iterator that checks Selected when it is enumerated, not when the property is
        /// read. Changing the list while enumerating it makes the List enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerable<DrawObject> Selection
        {
            get
            {
                foreach (var o in graphicsList)
                {
                    if (o.Selected)
                        yield return o;
                }
            }
        }

        #endregion

        #region List stuff

        public void Add(DrawObject obj)
        {
            // Adding object to the front of the list is intuitive, because objects
            // are painted such that objects at the front of the list are on top of objects
            // at the back of the list.
            graphicsList.Insert(0, obj);
        }

        /// <summary>
        /// Only indices already in range are accepted, so index == Count cannot be used to append.
        /// Any out-of-range index is ignored without an error.
        /// </summary>
        public void Insert(int index, DrawObject obj)
        {
            if (index >= 0 && index < graphicsList.Count)
                graphicsList.Insert(index, obj);
        }

        public void Replace(int index, DrawObject obj)
        {
            // Removing and then inserting at the same index keeps the new object at the old
            // object's z-position.
            if (index >= 0 && index < graphicsList.Count)
            {
                graphicsList.RemoveAt(index);
                graphicsList.Insert(index, obj);
            }
        }

        public void RemoveAt(int index)
        {
            // Unlike Insert and Replace, there is no range check here; an out-of-range index makes
            // List.RemoveAt throw ArgumentOutOfRangeException.
            graphicsList.RemoveAt(index);
        }

        public void DeleteLastAddedObject()
        {
            // Removes the front object at index 0, which is where Add and MoveSelectionToFront put
            // objects.
            if (graphicsList.Count > 0)
                graphicsList.RemoveAt(0);
        }

        #endregion

        #region Object Selection

        // Iterates through the graphics list and selects objects that intersect
        // the specified rectangle
        public void SelectInRectangle(System.Drawing.Rectangle rectangle)
        {
            // Clear out any existing selections
            UnselectAll();
            // Iterate through the list and select the objects touched by the rectangle
            foreach (DrawObject graphicsObject in graphicsList)
            {
                // Because UnselectAll ran first, the selection afterwards is exactly the objects
                // that IntersectsWith reports as touching the rectangle.
                if (graphicsObject.IntersectsWith(rectangle))
                {
                    graphicsObject.Selected = true;
                }
            }
        }

        // Mark all objects as not selected
        public void UnselectAll()
        {
            foreach (DrawObject drawObject in graphicsList)
            {
                drawObject.Selected = false;
            }
        }

        // Mark all objects as selected
        public void SelectAll()
        {
            foreach (DrawObject drawObject in graphicsList)
            {
                drawObject.Selected = true;
            }
        }

        // Deletes the selected objects from the list and returns them as a new list
        public System.Collections.Generic.List<DrawObject> DeleteSelection()
        {
            System.Collections.Generic.List<DrawObject> selection = new System.Collections.Generic.List<DrawObject>();

            var gcount = graphicsList.Count;
            // Iterates backwards so RemoveAt only shifts indices already visited. For example, if
            // the objects at 1 and 3 are selected, the result is [obj3, obj1], back-most first.
            for (var n = gcount - 1; n >= 0; --n)
            {
                var drawObject = graphicsList[n];
                if (drawObject.Selected)
                {
                    selection.Add(drawObject);
                    graphicsList.RemoveAt(n);
                }
            }

            return selection;
        }
        // Move selected elements to the front of the z-order. 
        // Returns true if anything was moved
        public bool MoveSelectionToFront()
        {
            int count;
            int index;

            System.Collections.Generic.List<DrawObject> selection = new System.Collections.Generic.List<DrawObject>();

            count = graphicsList.Count;
            // Same backward collection as DeleteSelection: the selection list holds the back-most
            // selected object first.
            for (index = count - 1; index >= 0; index--)
            {
                DrawObject drawObject = graphicsList[index];
                if (drawObject.Selected)
                {
                    selection.Add(drawObject);
                    graphicsList.RemoveAt(index);
                }
            }
            count = selection.Count;
            for (index = 0; index < count; index++)
            {
                // Each Insert(0) pushes the earlier ones down. With objects at 1 and 3 selected,
                // the selection list is [o3, o1]; inserting o3 and then o1 gives [o1, o3, ...], so
                // their relative order is kept.
                graphicsList.Insert(0, selection[index]);
            }

            // Returns true only when at least one selected object was found and moved.
            return count > 0;
        }

        // Move selected elements to the back of the z-order. Returns true if anything was moved
        public bool MoveSelectionToBack()
        {
            int count;
            int index;

            System.Collections.Generic.List<DrawObject> selection = new System.Collections.Generic.List<DrawObject>();

            count = graphicsList.Count;
            for (index = count - 1; index >= 0; index--)
            {
                DrawObject drawObject = graphicsList[index];
                if (drawObject.Selected)
                {
                    selection.Add(drawObject);
                    graphicsList.RemoveAt(index);
                }
            }

            count = selection.Count;
            // Appending in reverse selection order gives [..., o1, o3] for the same example, so
            // their relative order is kept at the back.
            for (index = count - 1; index >= 0; index--)
            {
                graphicsList.Add(selection[index]);
            }

            return count > 0;
        }

        #endregion
    }
    // A simple EventArgs subclass for use with the ObjectChanged event
    public class ObjectChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The event args keep their own list; the list constructor copies the references in, so
        /// later changes to the caller's list do not affect ChangedObjects.
        /// </summary>
        private System.Collections.Generic.List<DrawObject> changedObjects = new System.Collections.Generic.List<DrawObject>();
        public ObjectChangedEventArgs(System.Collections.Generic.List<DrawObject> drawObjects)
        {
            changedObjects.AddRange(drawObjects);
        }
        public ObjectChangedEventArgs(DrawObject drawObject)
        {
            changedObjects.Add(drawObject);
        }
        public System.Collections.Generic.List<DrawObject> ChangedObjects
        {
            get { return changedObjects; }
        }
    }

}
