/*
 * Keeps a shared, initially empty list of strings named CustomTypeList.
 */
using System.Collections.Generic;

namespace ArduinoPad
{
    class CustomType
    {

        public static List<string> CustomTypeList = new List<string>();

    }
}
