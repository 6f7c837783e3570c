/*
 * Names the four relays of a board; ToggleRelay maps each to a command byte.
 */
namespace EthernetControl
{
    public enum Relay
    {
        Relay1 = 0,
        Relay2 = 1,
        Relay3 = 2,
        Relay4 = 3,
    }
}
