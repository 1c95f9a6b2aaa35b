/*
 * Holds one task's settings: enable and block flags, an IP string, and two ports defaulting to
 * 2500 and 2510.
 */
namespace dravivio{
    public class S_sps{
        public bool enabled = false;
        /// <summary>
        /// block if this is a secondary task
        /// </summary>
        public bool block = false;
        /// <summary>
        /// assigned ip
        /// </summary>
        public string ip = "";



        public ushort port_cycl = 2500; 
        public ushort port_acycl = 2510;

    }
}
