namespace tcu_udp
{
    /// <summary>
    /// The program's data: the same typed DataSet as tcu_log's (pars, dt_tcus, MACADRESSEN, PENTASN ...;
    /// 006_tculog/src/AppDataSet.xsd), built once there, because CParams and CTCU are shared.
    /// </summary>
    public class dbDataSet : tcu_log.AppDataSet
    {
    }
}
