/*
 * Serializable holder for the backup note text, which defaults to empty.
 */
using System;

namespace ArduinoPad
{
    [Serializable()]
    class Message
    {
        public string InfoMessage { get; set; } = "";
    }
}
