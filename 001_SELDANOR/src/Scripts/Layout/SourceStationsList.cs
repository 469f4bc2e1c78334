#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using SELDANOR.Common;
using SELDANOR.Common.Helpers;
using SELDANOR.Ribbon;
using SELDANOR.Scripts;
using CorelDRAW = Corel.Interop.CorelDRAW;

#endregion

namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Holds the designs queued for one layout and answers checks over them. No list is created
    /// here: Items must be assigned before Add or any check runs, or those calls fail on null.
    /// </summary>
    public class SourceStationsList
    {
        #region Declarations

        private List<SourceStation> items;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public List<SourceStation> Items
        {
            get
            {
                try
                {
                    return items;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            set
            {
                try
                {
                    items = value;

                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is error; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsError
        {
            get
            {
                try
                {
                    // True as soon as one station reports an error; an empty list gives false.
                    var faulty = Items.Where(itemToCheck => itemToCheck.IsError);

                    return faulty.Any();

                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                try
                {
                    var stations =
                        from item in Items
                        select item;

                    // True only when the list holds no stations at all.
                    return !stations.Any();
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Determines whether [is same size]
        /// </summary>
        /// <value>
        /// It returns true if all source stations are of the same size and orientation
        /// </value>
        public bool IsSameSize(OrientationKindEnum orientation)
        {
            try
            {
                //Plank the 1st item
                double width = 0;
                double height = 0;
                // An empty list never counts as the same size. Otherwise the first station is the
                // reference, measured for the requested orientation.
                if (Items.Count > 0)
                {
                    width = Items[0].ForceGetLayoutWidthForOrients(orientation);
                    height = Items[0].ForceGetLayoutHeightForOrients(orientation);
                }
                else
                {
                    return false;
                }
                // && binds tighter than ||. So a station fails if its width or height differs from
                // the reference's, or if it has a fixed orientation other than Auto that differs
                // from the requested one. Example: with a 100×50 reference, a 90×50 station fails,
                // and so does a 110×50 one. A Portrait station at 100×50 fails any check that is
                // not for Portrait.
                var mismatched = Items.Where(itemToCheck =>

                                 !(RsRibbonHelpers.IsSmallerOrEqual(width, itemToCheck.ForceGetLayoutWidthForOrients(orientation)) &&
                                 RsRibbonHelpers.IsSmallerOrEqual(itemToCheck.ForceGetLayoutWidthForOrients(orientation), width) &&
                                 RsRibbonHelpers.IsSmallerOrEqual(height, itemToCheck.ForceGetLayoutHeightForOrients(orientation)) &&
                                 RsRibbonHelpers.IsSmallerOrEqual(itemToCheck.ForceGetLayoutHeightForOrients(orientation), height)) ||
                                !OrientationKindEnum.Auto.Equals(itemToCheck.OrientationKind) &&
                                !orientation.Equals(itemToCheck.OrientationKind));

                return !mismatched.Any();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is faceback.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is faceback; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsFaceBack
        {
            get
            {
                try
                {
                    // True when at least one station is printed face and back.
                    var faceBack =
                        from item in Items
                        where FaceBackRotationKindEnum.FaceBack.Equals(item.FaceBackRotationKind)
                        select item;

                    return faceBack.Any();
                }
                catch (Exception ex)
                {
                    throw;
                }

            }
        }

        /// <summary>
        /// The stations, for callers that replace the whole list.
        /// </summary>
        [XmlIgnore]
        public List<SourceStation> GetList
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Starts an empty list.
        /// </summary>
        public void Clear()
        {
            items = new List<SourceStation>();
        }
        #endregion
        #region Check station errors
        private void CheckStationErrors(SourceStation c)
        {
        }
        #endregion
        #region Add the new station
        /// <summary>
        /// Adds the new.
        /// </summary>
        /// <param name="station">The station.</param>
        public void AddNew(SourceStation station = null)
        {
            try
            {
                // Without a station, a fresh one is made with a new Id and a 100 by 100 size. It
                // skips the shape check, so it is always added.
                var createNew = station == null;
                station = !createNew
                              ? station
                              : new SourceStation
                                    {
                                        Id = Guid.NewGuid(),
                                        Height = 100,
                                        Width = 100
                                    };
                var isNewShape = createNew || CanShapeBeAdded(station.Shape);
                // A given station whose shape is refused is dropped quietly, and the caller gets
                // no sign of it.
                if (!isNewShape)
                {
                    return;

                }

                Add(station);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
        #region Has Any Issues
        /// <summary>
        /// Checks if the Items have any issues
        /// </summary>
        public void CheckAllErrors()
        {
            try
            {
                // ForEach runs over a copy, so Items may change during the pass without breaking
                // the walk.
                Items.ToList().ForEach(CheckStationErrors);
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        #endregion


        #region IsAlreadyAdded
        /// <summary>
        /// Determines whether [is already added] [the specified shape].
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <returns>
        ///   <c>true</c> if [is already added] [the specified shape]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanShapeBeAdded(CorelDRAW.Shape shape)
        {
            try
            {
                // True means the shape may be added. Null is refused. So is a shape whose preview
                // bitmap exists but has a blank file name; a shape with no preview bitmap passes
                // this part.
                var result = true;

                //Checks for preview fails and empty paths
                if (shape == null ||
                    !ReferenceEquals(shape.PreviewBitmap, null) &&
                    StringExtensions.IsNullOrWhiteSpace(shape.PreviewBitmap.Filename))
                {
                    return false;
                }

                // A shape already held by a station, compared with Equals, is refused, so this
                // check never lets the same shape in twice.
                var holders = Items.Where(station => shape.Equals(station.Shape));
                if (holders.Any())
                {
                    return false;
                }
                return result;

            }
            catch (Exception ex)
            {
                throw;
            }

        }
        #endregion

        #region Add New shape to the list
        /// <summary>
        /// Adds the specified station.
        /// </summary>
        /// <param name="station">The station.</param>
        public void Add(SourceStation station)
        {
            try
            {
                // Nothing is checked here: null, duplicates and refused shapes go straight in. It
                // uses the field, so the list must already be assigned.
                items.Add(station);
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        #endregion
        #region Sets the new
        /// <summary>
        /// Refreshes the specified station.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>
        /// True if all the things went fine
        /// </returns>
        public bool Refresh(SourceStation station)
        {
            try
            {
                // SingleOrDefault throws when two stations share the Id, and no match returns
                // false. With stations present, a null station fails on station.Id.
                var current = Items.SingleOrDefault(f => f.Id.Equals(station.Id));

                if (ReferenceEquals(current, null))
                {
                    return false;
                }

                // The index is taken before removal so the new station takes the old one's place.
                // Example: A, B, C refreshing B gives index 1; removal leaves A, C, and the insert
                // gives A, B', C.
                var idx = Items.FindIndex(f => f.Id.Equals(station.Id));
                if (idx == -1)
                {
                    return false;
                }

                Items.RemoveAll(f => f.Id.Equals(station.Id));
                Items.Insert(idx, station);
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
