using Syncfusion.Schedule;
using System;

namespace PriroZa.DAL
{
    /// <summary>
    /// The appointment that SimpleScheduleAppointmentList creates and keeps in its List.
    /// </summary>
    [Serializable()]
    public class SimpleScheduleAppointment : ScheduleAppointment
    {
        public SimpleScheduleAppointment()
        { }
    }
}
