/*
 * Declares a callback type that hands one command byte to a receiver and returns nothing.
 */
namespace SPS_Simu {
    public delegate void setCMD(byte cmd);
}
