/*
 * Defines two mutable order records with matching quantity, direction, type and queue-position
 * accessors, one backed by long fields and the other by int. JTOrderItem also carries totals,
 * counts of orders behind and ahead, a fill time and a processing flag, and it can be copied from
 * another item. The accessors are protected internal, so only this assembly and derived types can
 * use them.
 */
#region usings
using System;
using System.Xml.Serialization;
#endregion



namespace RalraVia.QualaVia
{
    public class JTOrderDetails
    {
        /// <summary>
        /// Stored as long, so a quantity beyond int range fits here but not in JTOrderItem.
        /// </summary>
        private long m_Quantity;
        private bool m_Direction;
        private string m_OrderType;
        private long m_QueuePos;

        public JTOrderDetails(long q, bool d, string t, long pos)
        {
            m_Quantity = q;
            m_Direction = d;
            m_OrderType = t;
            m_QueuePos = pos;
        }

        protected internal long Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }
        /// <summary>
        /// This setter is write-only: assigning adds to the stored quantity, so IncQuantity = 5 on
        /// a quantity of 10 leaves 15. DecQuantity subtracts the same way.
        /// </summary>
        protected internal int IncQuantity
        {
            set { m_Quantity = m_Quantity + value; }
        }
        protected internal int DecQuantity
        {
            set { m_Quantity = m_Quantity - value; }
        }
        protected internal bool Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }
        protected internal string OrderType
        {
            get { return m_OrderType; }
            set { m_OrderType = value; }
        }
        protected internal long QueuePos
        {
            get { return m_QueuePos; }
            set { m_QueuePos = value; }
        }
    }

    [Serializable()]
    public class JTOrderItem
    {
        #region Variables
        private int m_Quantity;
        private bool m_Direction;
        private string m_OrderType;
        private int m_QueuePos;
        private int m_TotalOrders;
        private int m_BehindOrders;
        private int m_ForwardOrders;
        private long m_FillTime;
        private bool m_AllowQProcessing;
        private long m_TotalQty;

        #endregion

        #region Accessors
        protected internal int Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        protected internal int IncQuantity
        {
            set { m_Quantity = m_Quantity + value; }
        }

        protected internal int DecQuantity
        {
            set { m_Quantity = m_Quantity - value; }
        }

        protected internal bool Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        protected internal string OrderType
        {
            get { return m_OrderType; }
            set { m_OrderType = value; }
        }

        protected internal int QueuePos
        {
            get { return m_QueuePos; }
            set { m_QueuePos = value; }
        }

        protected internal int TotalOrders
        {
            get { return m_TotalOrders; }
            set { m_TotalOrders = value; }
        }

        protected internal int NumberBehind
        {
            get { return m_BehindOrders; }
            set { m_BehindOrders = value; }
        }

        /// <summary>
        /// Backed by m_ForwardOrders, while NumberBehind is backed by m_BehindOrders.
        /// </summary>
        protected internal int StartQPosition
        {
            get { return m_ForwardOrders; }
            set { m_ForwardOrders = value; }
        }

        protected internal long FillTime
        {
            get { return m_FillTime; }
            set { m_FillTime = value; }
        }

        protected internal bool AllowQProcessing
        {
            get { return m_AllowQProcessing; }
            set { m_AllowQProcessing = value; }
        }
        protected internal long TotalQuantity
        {
            get { return m_TotalQty; }
            set { m_TotalQty = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Fields not assigned here keep their type defaults, so Direction is false, OrderType is
        /// null and the order counts are 0.
        /// </summary>
        public JTOrderItem()
        {
            m_Quantity = 0;
            m_QueuePos = 0;
            m_FillTime = 0;
            m_AllowQProcessing = false;
        }

        /// <summary>
        /// The defaults are written first and then overwritten by the arguments, so only FillTime
        /// and AllowQProcessing keep them.
        /// </summary>
        public JTOrderItem(int q, bool d, string t, int pos)
        {
            m_Quantity = 0;
            m_QueuePos = 0;
            m_FillTime = 0;
            m_AllowQProcessing = false;
            m_Quantity = q;
            m_Direction = d;
            m_OrderType = t;
            m_QueuePos = pos;

        }

        /// <summary>
        /// Copies only quantity, direction, order type and queue position from c. TotalOrders,
        /// NumberBehind, StartQPosition, FillTime, AllowQProcessing and TotalQuantity start at 0 or
        /// false, and a null c throws when its first property is read.
        /// </summary>
        public JTOrderItem(JTOrderItem c)
        {
            m_Quantity = 0;
            m_QueuePos = 0;
            m_FillTime = 0;
            m_AllowQProcessing = false;
            m_Quantity = c.Quantity;
            m_Direction = c.Direction;
            m_OrderType = c.OrderType;
            m_QueuePos = c.QueuePos;
        }
        #endregion
    }
}
