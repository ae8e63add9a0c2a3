using OpenTDv63.Results.Dataset;
using System;
using System.Collections;
using System.Collections.Generic;

namespace OpenTDv63.Results.Plot
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief A collection of Series2d objects.
    //! 
    //--------------------------------------------------------------------------------------------------------
    public class Series2dCollection : IAutoName, ICollection<Series2d>, IList<Series2d>
    {
        //-----------------------------
        // MEMBER VARIABLES
        //-----------------------------
        private List<Series2d> _collection;

        //-----------------------------
        // CONSTRUCTOR
        //-----------------------------
        public Series2dCollection()
        {
            // The namer's callback reads yDataArrays, which is rebuilt from the list on each call.
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            _collection = new List<Series2d>();
        }







        //-----------------------------
        // PRIVATE PROPERTIES
        //-----------------------------

        //----------------------------------------------------------------------------
        /// @brief Compiles the yData components into a DataArrayCollection object.
        //----------------------------------------------------------------------------
        private DataArrayCollection yDataArrays
        {
            get
            {
                // A new collection is built on every read, so it follows later additions and
                // removals.
                var data = new DataArrayCollection();
                foreach (Series2d series in _collection)
                {
                    data.Add(series.YData);
                }
                return data;
            }
        }






        //----------------------------------------------------------------------------
        // ICollection INTERFACE
        //----------------------------------------------------------------------------
        #region ICOLLECTION_METHODS

        //----------------------------------------------------------------------------
        /// @brief Gets the number of Series2d objects available.
        //----------------------------------------------------------------------------
        public int Count
        {
            get { return ((ICollection<Series2d>)_collection).Count; }
        }



        //----------------------------------------------------------------------------
        /// @brief Gets value indicating whether the collection is read-only.
        //----------------------------------------------------------------------------
        public bool IsReadOnly
        {
            get { return ((ICollection<Series2d>)_collection).IsReadOnly; }
        }






        //----------------------------------------------------------------------------
        /// @brief Gets or sets a Series2d object at an index.
        /// @param index Index to query.
        /// @return Requested object.
        //----------------------------------------------------------------------------
        public Series2d this[int index]
        {
            get
            {
                return ((IList<Series2d>)_collection)[index];
            }
            set
            {
                ((IList<Series2d>)_collection)[index] = value;
            }
        }




        //----------------------------------------------------------------------------
        /// @brief Adds a Series2d object.
        /// @param item Object to add.
        //----------------------------------------------------------------------------
        public void Add(Series2d item)
        {
            ((ICollection<Series2d>)_collection).Add(item);
        }




        //----------------------------------------------------------------------------
        /// @brief Removes all objects in this collection.
        //----------------------------------------------------------------------------
        public void Clear()
        {
            ((ICollection<Series2d>)_collection).Clear();
        }




        //----------------------------------------------------------------------------
        /// @brief Queries whether an object is present in this collection.
        /// @param item Object to query.
        /// @return Returns whether the object is present in this collection.
        //----------------------------------------------------------------------------
        public bool Contains(Series2d item)
        {
            return ((ICollection<Series2d>)_collection).Contains(item);
        }




        //----------------------------------------------------------------------------
        /// @brief Copies this collection to an array.
        /// @param array Object to copy to.
        /// @param arrayIndex Starting array index.
        //----------------------------------------------------------------------------
        public void CopyTo(Series2d[] array, int arrayIndex)
        {
            ((ICollection<Series2d>)_collection).CopyTo(array, arrayIndex);
        }




        //----------------------------------------------------------------------------
        /// @brief Removes a value from the collection.
        /// @param item Object to remove.
        /// @return Returns @c true on success.
        //----------------------------------------------------------------------------
        public bool Remove(Series2d item)
        {
            return ((ICollection<Series2d>)_collection).Remove(item);
        }








        //----------------------------------------------------------------------------
        /// @brief Enumerator support.
        /// @return Returns an enumerator.
        //----------------------------------------------------------------------------
        public IEnumerator<Series2d> GetEnumerator()
        {
            return ((IEnumerable<Series2d>)_collection).GetEnumerator();
        }


        //----------------------------------------------------------------------------
        /// @brief Enumerator support.
        /// @return Returns an enumerator.
        //----------------------------------------------------------------------------
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<Series2d>)_collection).GetEnumerator();
        }









        #endregion ICOLLECTION_METHODS

        //----------------------------------------------------------------------------
        // IList INTERFACE
        //----------------------------------------------------------------------------
        #region ILIST_METHODS

        //----------------------------------------------------------------------------
        /// @brief Gets the index of a Series2d object.
        /// @param item Series2d to query.
        /// @return Returns the index.
        //----------------------------------------------------------------------------
        public int IndexOf(Series2d item)
        {
            return ((IList<Series2d>)_collection).IndexOf(item);
        }



        //----------------------------------------------------------------------------
        /// @brief Adds a Series2d object at a specified index.
        /// @param index Index to insert at.  Use @c Count to add at the end.
        /// @param item Series2d to add.
        //----------------------------------------------------------------------------
        public void Insert(int index, Series2d item)
        {
            ((IList<Series2d>)_collection).Insert(index, item);
        }



        //----------------------------------------------------------------------------
        /// @brief Removes a Series2d object at a specified index.
        /// @param index Index to remove at.
        //----------------------------------------------------------------------------
        public void RemoveAt(int index)
        {
            ((IList<Series2d>)_collection).RemoveAt(index);
        }







        #endregion ILIST_METHODS


        //----------------------------------------------------------------------------
        // PUBLIC FUNCTIONS
        //----------------------------------------------------------------------------

        #region PUBLIC_FUNCTIONS

        //----------------------------------------------------------------------------
        /// @brief Add multiple items to the collection.
        /// @param collection Objects to add.
        //----------------------------------------------------------------------------
        public void AddRange(IEnumerable<Series2d> collection)
        {
            // Unlike Add, this adds straight to the inner list. A null argument throws.
            _collection.AddRange(collection);
        }



        //----------------------------------------------------------------------------
        /// @brief Insert range of values at an index.
        /// @param index Index to insert at.  Use @c Count to add at the end.
        /// @param collection Objects to insert.
        //----------------------------------------------------------------------------
        public void InsertRange(int index, IEnumerable<Series2d> collection)
        {
            // The index may equal Count, to append at the end.
            _collection.InsertRange(index, collection);
        }



        //----------------------------------------------------------------------------
        /// @brief Remove range of objects at an index.
        /// @param index Index to remove at.
        /// @param count Number to remove.
        //----------------------------------------------------------------------------
        public void RemoveRange(int index, int count)
        {
            _collection.RemoveRange(index, count);
        }




        #endregion PUBLIC_FUNCTIONS



        //----------------------------------------------------------------------------
        /// @brief Backer for name suggestion.
        //----------------------------------------------------------------------------
        protected AutoNamer AutoNamer { get; set; }


        //----------------------------------------------------------------------------
        /// @brief Name of object.
        //----------------------------------------------------------------------------
        public string Name
        {
            get
            {
                return AutoNamer.Name;
            }
            set
            {
                AutoNamer.Name = value;
            }
        }


        //----------------------------------------------------------------------------
        /// @brief Internal suggested name of object.
        //----------------------------------------------------------------------------
        public string InternalSuggestedName
        {
            get
            {
                return AutoNamer.InternalSuggestedName;
            }
            set
            {
                AutoNamer.InternalSuggestedName = value;
            }
        }


        //----------------------------------------------------------------------------
        /// @brief Get any early name suggestions.
        /// @return Suggested name, or empty string if no suggestion.
        //----------------------------------------------------------------------------
        protected virtual string GetSelfSuggestedName()
        {
            // The collection's name comes from the combined y-data arrays.
            return yDataArrays.Name;
        }




    }
}
