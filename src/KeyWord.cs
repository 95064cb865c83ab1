using System.Collections.Generic;
using System.Linq;

namespace ArduinoPad {
	/// <summary>
	/// Keywords of the built-in libraries and of the custom libraries from Lib\.
	/// </summary>
	class KeyWord {
		/// <summary>
		/// Built-in libraries: entries "word\tKIND" joined by ';' (KEYWORD1 types and classes, KEYWORD2 functions and methods, KEYWORD3 structure, LITERAL1 constants).
		/// </summary>
		public static Dictionary<string, string> Libraries = new Dictionary<string, string>() {
			{ "Arduino", Entries("KEYWORD3", "setup loop")
				+ Entries("KEYWORD1", "String boolean byte word Serial Serial1 Serial2 Serial3")
				+ Entries("KEYWORD2", "pinMode digitalWrite digitalRead analogRead analogWrite analogReference analogReadResolution analogWriteResolution "
					+ "delay delayMicroseconds millis micros tone noTone shiftIn shiftOut pulseIn pulseInLong attachInterrupt detachInterrupt interrupts noInterrupts "
					+ "map constrain min max abs sq sqrt pow sin cos tan random randomSeed bitRead bitWrite bitSet bitClear bit highByte lowByte "
					+ "isAlpha isAlphaNumeric isDigit isSpace isUpperCase isLowerCase "
					+ "begin end available read peek write print println flush parseInt parseFloat readString readStringUntil setTimeout find findUntil")
				+ Entries("LITERAL1", "HIGH LOW INPUT OUTPUT INPUT_PULLUP LED_BUILTIN true false A0 A1 A2 A3 A4 A5 A6 A7 DEC HEX OCT BIN "
					+ "CHANGE RISING FALLING LSBFIRST MSBFIRST DEFAULT EXTERNAL INTERNAL PI HALF_PI TWO_PI") },
			{ "SoftwareSerial", Entries("KEYWORD1", "SoftwareSerial")
				+ Entries("KEYWORD2", "begin end available read peek write print println flush listen isListening overflow stopListening") },
			{ "StyleC/CPP", Entries("KEYWORD1", "void bool char short int long float double signed unsigned const static volatile extern auto register inline "
					+ "struct union enum class typedef template typename namespace using public private protected virtual friend operator this new delete "
					+ "if else for while do switch case default break continue return goto sizeof nullptr "
					+ "int8_t uint8_t int16_t uint16_t int32_t uint32_t int64_t uint64_t size_t") }
		};

		/// <summary>
		/// Custom libraries from Lib\ (LibrariesAndParameters.LoadLibCustom): name, then its "word\tKIND" lines.
		/// </summary>
		public static Dictionary<string, List<string>> CustomLib = new Dictionary<string, List<string>>();

		static string Entries(string kind, string words) {
			return string.Concat(words.Split(' ').Select(word => word + "\t" + kind + ";"));
		}
	}
}
