/*
 * Defines the byte values of a command protocol: Opcode picks the message kind, and most kinds
 * have their own enum of sub-commands or arguments, such as TestCmd, InfoCmd, EepromCmd, IoCmd,
 * IoKey and IoLed. Several enums hold alias names that share a value with another member, so the
 * two names compare equal and cannot be told apart once cast to a byte.
 */
namespace fb_configurator
{
    /// <summary>
    /// Unlike the other enums this one is int-backed; unknown is 0, so it is the default of an
    /// unset field, and Prog and ProgLast lie apart from Rx and Tx.
    /// </summary>
    public enum RxTx : int { unknown = 0, Rx = 1, Tx = 2, Prog = 11, ProgLast = 12 }

    public enum Opcode : byte
    {
        /// <summary>
        /// Opcodes are grouped by high nibble: 0x0_ general, 0x1_ EEPROM, 0x2_ infrared, IrDA and
        /// Bluetooth, 0x3_ IO; ACK and NAK sit outside these groups.
        /// </summary>
        ECHO = 0x01,
        TEST = 0x02,
        INFO = 0x03,

        READ_EEPROM = 0x10,
        WRITE_EEPROM = 0x11,
        CLEAR_EEPROM = 0x12,

        INFRARED = 0x20,
        IRDA = 0x21,
        BLUETOOTH = 0x22,
        IO = 0x30,

        ACK = 0x67,
        NAK = 0x89,
    }

    public enum TestCmd : byte
    {
        START = 0x01,
        STOP = 0x02,
        STATE = 0x10,
        RESULT = 0x11,
        /// <summary>
        /// STATUS and STATE are both 0x10, so turning 0x10 back into a name may give either one.
        /// </summary>
        STATUS = STATE,
        PLANNING = 0x03,
        FIRMWARE_RESTORE = 0x20,
    }

    public enum TestComponent : byte
    {
        EEPROM = 0x02,
    }

    public enum InfoCmd : byte
    {
        FIRMWARE_BV = 0x01,
        BOOTLOADER_BV = 0x02,

        FIRMWARE_DATE = 0x20,
        BOOTLOADER_DATE = 0x21,

        FIRMWARE_TIME = 0x30,
        BOOTLOADER_TIME = 0x31,

        ARTICLE_NR = 0x40,
        CIRCUIT_BOARD = 0x41,
        SERIAL_NR = 0x42,
        PROD_DATE = 0x43,
        PROD_NAME = 0x44,

        BATTERY = 0x50,

        BLUETOOTH_STACK_VERS = 0x60,
    }

    public enum EepromCmd : byte
    {
        CONFIG = 0x01,
        BLUETOOTH = 0x02,
        STORED_DATA = 0x03,
    }

    /// <summary>EEPROM area commands of the READ/WRITE/CLEAR_EEPROM packets.</summary>
    public enum VcomCmd : byte
    {
        /// <summary>
        /// READ_, WRITE_ and CLEAR_ members of the same area are equal, e.g. all three CONFIG
        /// members are 0x01.
        /// </summary>
        READ_EEPROM_CONFIG = EepromCmd.CONFIG,
        READ_EEPROM_BT = EepromCmd.BLUETOOTH,
        READ_EEPROM_STORED_DATA = EepromCmd.STORED_DATA,
        WRITE_EEPROM_CONFIG = EepromCmd.CONFIG,
        WRITE_EEPROM_BT = EepromCmd.BLUETOOTH,
        WRITE_EEPROM_STORED_DATA = EepromCmd.STORED_DATA,
        CLEAR_EEPROM_CONFIG = EepromCmd.CONFIG,
        CLEAR_EEPROM_BT = EepromCmd.BLUETOOTH,
        CLEAR_EEPROM_STORED_DATA = EepromCmd.STORED_DATA,
    }

    public enum InfraredCmd : byte
    {
        SEND = 0x01,
    }

    public enum IrdaCmd : byte
    {
        SEND = 0x01,
    }

    public enum IoCmd : byte
    {
        DISPLAY_CLEAR   = 0x01,
        DISPLAY_RELEASE = 0x02,
        DISPLAY_PRINT   = 0x03,
        DISPLAY_LOGO    = 0x04,

        KEYBOARD_KEY_STATE   = 0x20,
        KEYBOARD_SIMULATE_KEY= 0x21,
        KEYBOARD_UNLOCK      = 0x22,

        LED_ON     = 0x30,
        LED_OFF    = 0x31,
        LED_TOGGLE = 0x32,

        DISP           = DISPLAY_CLEAR,
        DISP_RELEASE   = DISPLAY_RELEASE,
        DISP_STRING    = DISPLAY_PRINT,
        DISP_LOGO      = DISPLAY_LOGO,
        KEY_STATE      = KEYBOARD_KEY_STATE,
        KEY_SIMULATION = KEYBOARD_SIMULATE_KEY,
        KEY_UNLOCK     = KEYBOARD_UNLOCK,
    }

    public enum IoKey : byte
    {
        /// <summary>
        /// Digit keys follow the ASCII codes of '0' to '9', so key n is 0x30 + n, e.g. 7 gives
        /// 0x37.
        /// </summary>
        KB_KEY_0 = 0x30,
        KB_KEY_1 = 0x31,
        KB_KEY_2 = 0x32,
        KB_KEY_3 = 0x33,
        KB_KEY_4 = 0x34,
        KB_KEY_5 = 0x35,
        KB_KEY_6 = 0x36,
        KB_KEY_7 = 0x37,
        KB_KEY_8 = 0x38,
        KB_KEY_9 = 0x39,

        KB_KEY_F1 = 0x61,
        KB_KEY_F2 = 0x62,
        KB_KEY_F3 = 0x63,

        KB_KEY_HASH_ON = 0x48,

        KB_KEY_UP = 0x55,
        KB_KEY_DOWN = 0x44,

        KB_KEY_ENTER = 0x45,
        KB_KEY_ESC = 0x43,
    }

    public enum IoLed : byte
    {
        RED = 0x01,
        GREEN = 0x02,
        BLUE = 0x03,
        Red = RED,
        Green = GREEN,
        Blue = BLUE,
    }
}
