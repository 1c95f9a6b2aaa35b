/*
 * A plain holder for a TCU's command, state and error bytes, with an empty constructor and one
 * that sets all three values.
 */
namespace ProfinetSlave {
    /// <summary>
    /// Фикситрованные размеры 
    /// </summary>
    public class C_tcu_cmd_state {
        public byte command;
        public byte state;
        public byte error;

        public C_tcu_cmd_state() { }

        public C_tcu_cmd_state(byte command, byte state, byte error) {
            this.command = command;
            this.state = state;
            this.error = error;
        }
    }
}
