using System.Collections.Generic;

using Profinet;
using static Profinet.ProfinetIO;

namespace ProfinetSlave {
    /// <summary>
    /// Описвание ошибок
    /// </summary>
    public enum PNSLAVEERRORS {
        /// <summary>
        /// Values are set explicitly so each numeric code stays fixed even if members are reordered
        /// or added.
        /// </summary>
        none = 0,
        tcu_numbers = 1,
        veh_numbers = 2,
        veh_len = 3,
        fcs = 4,
        block_len = 5,
        data_len = 6,
        /// <summary>
        /// Checks of the map against the PLC's command image: blocks of different transfers mixed,
        /// TCU range, vehicle record length, unknown vehicle number.
        /// </summary>
        NET_ERRORS_CONSISTENCE = 7,
        NET_ERRORS_STRUCT_TCU = 8,
        NET_ERRORS_STRUCT_VEH = 9,
        NET_ERRORS_STRUCT_UNKNOWN_VEH = 10,
    }

    /// <summary>
    /// Обработчик чтения ПН
    /// </summary>
    public delegate void ProcessPNReadReq(List<CReadRequest> ReqList, List<CReadRequest> ResList);
    /// <summary>
    /// Обработчик записи ПН
    /// </summary>
    public delegate void ProcessPNWriteReq(CWriteRequest Req);
}
