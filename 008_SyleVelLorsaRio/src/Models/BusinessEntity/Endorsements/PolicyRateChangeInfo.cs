/*
 * Compares premiums before and after a change, split into vehicle line items and
 * additional-product line items. Each line item holds current and modified amounts for both a
 * total and a term, and is typed as an item, a fee or a total. Both lists are created empty by the
 * constructor. Code outside the assembly can obtain them only through this class, because the list
 * constructor is internal.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    [JsonObject(MemberSerialization.OptIn)]
    public class PolicyRateChangeInfo
    {
        #region Enumerations
        public enum LineItemType
        {
            /// <summary>
            /// Item is 0, Fee is 1 and Total is 2. Default is another name for Item, so both values
            /// compare equal. Json.NET writes these values as numbers, because LineType has no
            /// string converter.
            /// </summary>
            Item = default(Int32),
            Fee,
            Total,
            Default = Item
        }//End of Enum LineItemType
        #endregion Enumerations

        #region Properties
        [JsonProperty]
        public LineItemCollection VehicleLineItems { get; private set; }

        [JsonProperty]
        public LineItemCollection AdditionalProductLineItems { get; private set; }
        #endregion Properties

        #region Constructors
        public PolicyRateChangeInfo()
        {
            VehicleLineItems = new LineItemCollection();
            AdditionalProductLineItems = new LineItemCollection();
        }
        #endregion Constructors

        #region Nested Types
        [JsonObject(MemberSerialization.OptIn)]
        public class LineItem
        {
            [JsonProperty]
            public String Description { get; set; }

            [JsonProperty]
            public Decimal CurrentTotal { get; set; }

            [JsonProperty]
            public Decimal ModifiedTotal { get; set; }

            [JsonProperty]
            public Decimal CurrentTerm { get; set; }

            [JsonProperty]
            public Decimal ModifiedTerm { get; set; }

            [JsonProperty]
            public LineItemType LineType { get; set; }

            /// <summary>
            /// Every new line item starts as an Item, which can be changed to Fee or Total.
            /// </summary>
            public LineItem()
            {
                LineType = LineItemType.Item;
            }//End of Constructor
        }//End of Class LineItem

        [JsonArray]
        public class LineItemCollection : Collection<LineItem>
        {
            public void AddRange(IEnumerable<LineItem> items)
            {
                // Rejects null before enumerating, then adds each item through Add in order.
                if (items == null)
                {
                    throw new ArgumentNullException("items");
                }

                foreach (var element in items)
                {
                    Add(element);
                }
            }

            /// <summary>
            /// Internal, so only this assembly or Json.NET, through the attribute, can create a
            /// list.
            /// </summary>
            [JsonConstructor]
            internal LineItemCollection()
            { }//End of Constructor
        }//End of Class LineItemCollection
        #endregion Nested Types
    }
}
