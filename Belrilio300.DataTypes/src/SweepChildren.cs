/*
 * Holds a sweep's children as a typed list over CollectionBase and keeps each child's SweepData
 * pointing at the owning SweepData. Add, Insert and the indexer setter set that back-reference,
 * and Remove clears it. AddRange appends through InnerList and leaves the children's SweepData as
 * it was.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    #region SweepChildren
    /// <summary>
    /// Summary description for SweepChildrenCollection.
    /// </summary>
    [Serializable()]
    public class SweepChildren : CollectionBase
    {
        /// <summary>
        /// This is set by the constructor. Changing it later through the internal setter does not
        /// update the children already in the list.
        /// </summary>
        private SweepData sweepData;
        #region Properties
        public SweepData SweepData
        {
            get { return sweepData; }
            internal set { sweepData = value; }
        }
        #endregion Properties

        #region Construction

        public SweepChildren(SweepData sweepData)
        {
            this.sweepData = sweepData;
        }
        #endregion Construction

        #region System.Collections.CollectionBase implementation

        // This method permits customization
        public SweepChild this[int index]
        {
            get { return (SweepChild)List[index]; }
            set
            {
                // A null value is stored as given and gets no back-reference.
                List[index] = value;
                if (value != null)
                    value.SweepData = this.sweepData;
            }
        }
        public int IndexOf(SweepChild childItem)
        {
            // A null argument returns -1 without searching the list.
            return childItem != null ? List.IndexOf(childItem) : -1;
        }
        public bool isFirstChild(SweepChild childItem)
        {
            // This is true only when the child sits at position 0. A null or absent child gives
            // false.
            return childItem != null ? List.IndexOf(childItem) == 0 : false;
        }

        public int Add(SweepChild childItem)
        {
            if (childItem != null)
            {
                childItem.SweepData = this.sweepData;
                // Returns the new index. A null child is not added and gives -1.
                return List.Add(childItem);
            }
            return -1;
        }
        public void Remove(SweepChild childItem)
        {
            childItem.SweepData = null;
            // The child's SweepData is cleared even when the child is not in this list.
            InnerList.Remove(childItem);
        }
        public void AddRange(SweepChildren collection)
        {
            if (collection != null)
                InnerList.AddRange(collection);
        }
        public void Insert(int index, SweepChild childItem)
        {
            // An index equal to Count appends. A larger index or a null child is ignored without
            // an error, while a negative index passes the check and List.Insert throws
            // ArgumentOutOfRangeException.
            if (index <= List.Count && childItem != null)
            {
                childItem.SweepData = this.sweepData;
                List.Insert(index, childItem);
            }
        }
        public bool Contains(SweepChild childItem)
        {
            return List.Contains(childItem);
        }

        #endregion System.Collections.CollectionBase implementation
    }
    #endregion SweepChildren
}
