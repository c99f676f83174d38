/*
 * A Syncfusion schedule appointment list that can be binary-serialized: it writes its inner List
 * under the key "List", and the protected deserialization constructor reads that key back as an
 * ArrayList.
 */
using Syncfusion.Schedule;
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace PriroZa.DAL
{
    [Serializable()]
    public class SimpleScheduleAppointmentList : ScheduleAppointmentList, ISerializable
    {
        #region Constructor
        public SimpleScheduleAppointmentList()
        { }

        #endregion

        #region Serializable Implementation
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        /// <summary>
        /// Derived classes that override this must keep writing "List", or the deserialization
        /// constructor's GetValue fails.
        /// </summary>
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("List", this.List);
        }
        #endregion

        #region DeSerializable Implementation
        protected SimpleScheduleAppointmentList(SerializationInfo info, StreamingContext context)
            : base()
        {
            this.List = (ArrayList)info.GetValue("List", typeof(ArrayList));
        }
        #endregion
        #region NewScheduleAppointment

        /// <summary>
        /// Makes the list create SimpleScheduleAppointment items.
        /// </summary>
        public override IScheduleAppointment NewScheduleAppointment()
        {
            return new SimpleScheduleAppointment();
        }

        #endregion
    }
}
