/*
 * Maps a WPF Key and its modifier state to the text it types, using three lookup tables filled
 * once in the private constructor of a single, lazily created instance. Callers read Instance and
 * then call GetKeyboardCharacter, which picks exactly one table from the modifiers and looks the
 * key up only there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Galtania.Silverlight.Extensions.Helper
{
    public class KeyboardHelper
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards; the private constructor
        /// makes this the only way to reach the tables.
        /// </summary>
        private static KeyboardHelper instance;
        public static KeyboardHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KeyboardHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// Used when the modifiers are neither exactly Shift nor include both Ctrl and Alt, for
        /// example with no modifier, Alt alone or Ctrl alone.
        /// </summary>
        private readonly Dictionary<Key, string> keys = new Dictionary<Key, string>();
        private readonly Dictionary<Key, string> shiftedKeys = new Dictionary<Key, string>();
        /// <summary>
        /// Holds only three letters, so every other key pressed with Ctrl+Alt yields an empty
        /// string.
        /// </summary>
        private readonly Dictionary<Key, string> altgrKeys = new Dictionary<Key, string>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so listing a key twice in one table makes
        /// construction fail.
        /// </summary>
        private KeyboardHelper()
        {
            keys.Add(Key.A, "a");
            keys.Add(Key.Add, "+");
            keys.Add(Key.B, "b");
            keys.Add(Key.C, "c");
            keys.Add(Key.D, "d");
            keys.Add(Key.Decimal, ".");
            keys.Add(Key.Divide, "/");
            keys.Add(Key.E, "e");
            keys.Add(Key.F, "f");
            keys.Add(Key.G, "g");
            keys.Add(Key.H, "h");
            keys.Add(Key.I, "i");
            keys.Add(Key.J, "j");
            keys.Add(Key.K, "k");
            keys.Add(Key.L, "l");
            keys.Add(Key.M, "m");
            keys.Add(Key.Multiply, "*");
            keys.Add(Key.N, "n");
            keys.Add(Key.D0, "0");
            keys.Add(Key.D1, "1");
            keys.Add(Key.D2, "2");
            keys.Add(Key.D3, "3");
            keys.Add(Key.D4, "4");
            keys.Add(Key.D5, "5");
            keys.Add(Key.D6, "6");
            keys.Add(Key.D7, "7");
            keys.Add(Key.D8, "8");
            keys.Add(Key.D9, "9");
            keys.Add(Key.O, "o");
            keys.Add(Key.P, "p");
            keys.Add(Key.Q, "q");
            keys.Add(Key.R, "r");
            keys.Add(Key.S, "s");
            keys.Add(Key.Space, " ");
            keys.Add(Key.Subtract, "-");
            keys.Add(Key.T, "t");
            keys.Add(Key.U, "u");
            keys.Add(Key.V, "v");
            keys.Add(Key.W, "w");
            keys.Add(Key.X, "x");
            keys.Add(Key.Y, "y");
            keys.Add(Key.Z, "z");

            // Digit keys have no entry here, so Shift with D0 to D9 returns an empty string rather
            // than a digit.
            shiftedKeys.Add(Key.A, "A");
            shiftedKeys.Add(Key.Add, "+");
            shiftedKeys.Add(Key.B, "B");
            shiftedKeys.Add(Key.C, "C");
            shiftedKeys.Add(Key.D, "D");
            shiftedKeys.Add(Key.Decimal, ".");
            shiftedKeys.Add(Key.Divide, "/");
            shiftedKeys.Add(Key.E, "E");
            shiftedKeys.Add(Key.F, "F");
            shiftedKeys.Add(Key.G, "G");
            shiftedKeys.Add(Key.H, "H");
            shiftedKeys.Add(Key.I, "I");
            shiftedKeys.Add(Key.J, "J");
            shiftedKeys.Add(Key.K, "K");
            shiftedKeys.Add(Key.L, "L");
            shiftedKeys.Add(Key.M, "M");
            shiftedKeys.Add(Key.Multiply, "*");
            shiftedKeys.Add(Key.N, "N");
            shiftedKeys.Add(Key.O, "O");
            shiftedKeys.Add(Key.P, "P");
            shiftedKeys.Add(Key.Q, "Q");
            shiftedKeys.Add(Key.R, "R");
            shiftedKeys.Add(Key.S, "S");
            shiftedKeys.Add(Key.Space, " ");
            shiftedKeys.Add(Key.Subtract, "_");
            shiftedKeys.Add(Key.T, "T");
            shiftedKeys.Add(Key.U, "U");
            shiftedKeys.Add(Key.V, "V");
            shiftedKeys.Add(Key.W, "W");
            shiftedKeys.Add(Key.X, "X");
            shiftedKeys.Add(Key.Y, "Y");
            shiftedKeys.Add(Key.Z, "Z");

            altgrKeys.Add(Key.A, "@");
            altgrKeys.Add(Key.E, "€");
            altgrKeys.Add(Key.F, "µ");
        }

        public string GetKeyboardCharacter(Key key, ModifierKeys modifiers)
        {
            // Stays empty when the chosen table lacks the key; no other table is tried, so
            // Ctrl+Alt+B gives "" rather than "b".
            string value = "";

            // Exact equality, so Shift combined with any other modifier skips this branch. For
            // Shift+Ctrl, the masked value is Control only, so the key falls through to the plain
            // table and A gives "a".
            if (modifiers == ModifierKeys.Shift)
            {
                if (shiftedKeys.ContainsKey(key))
                {
                    value = shiftedKeys[key];
                }
            }
            else if ((modifiers & (ModifierKeys.Alt | ModifierKeys.Control)) == (ModifierKeys.Alt | ModifierKeys.Control))
            {
                // The mask ignores other bits, so Ctrl+Alt+Shift+A also reaches this lookup and
                // gives "@".
                if (altgrKeys.ContainsKey(key))
                {
                    value = altgrKeys[key];
                }
            }
            else if (keys.ContainsKey(key))
            {
                value = keys[key];
            }
            return value;
        }
    }
}
