// The namespaces _g222 and _g851 are declared by no copy of the program, and nothing here uses them.
// using _g222;
// using _g851;
using System;

namespace TypeModel
{
    /// <summary>
    /// Resolves a name into three strings through _g2808._g2812. _g3790 builds a lookup key from
    /// the name and seeds the three values from either the default or the alternate set. It copies
    /// the results out only when the lookup succeeds. A subclass must assign _g944 before _g3790 is
    /// called.
    /// </summary>
    abstract class _g3780
    {

        public _g882 _g944 { get; protected set; }


        protected int _g300 = 0;
        protected bool _g3781;
        protected int _g3782 = 0;

        public bool _g3783 { get; protected set; }
        public bool _g3784 { get; protected set; }
        public bool _g3785 { get; protected set; }
        /// <summary>
        /// The backing field starts as "", so the alternate pair is never null before a subclass
        /// sets it.
        /// </summary>
        public string _g3787 { get { return alternateFirstValue; } protected set { alternateFirstValue = value; } }
        public string _g3789 { get { return alternateSecondValue; } protected set { alternateSecondValue = value; } }

        public string _g367 { get; protected set; } = "";
        public string _g792 { get; protected set; } = "";
        public string _g368 { get; protected set; } = "";
        private string alternateFirstValue = "";
        private string alternateSecondValue = "";

        public bool _g3790(string name, out string first, out string second, out string third, bool useAlternate = false)
        {
            if (_g944._g888 || _g944._g889)
            {
                string simpleKey = "";
                string qualifiedKey = "";

                // A dotted name uses the qualified key when _g889 is set; otherwise the simple key
                // is built only if _g888 is set, so with only _g889 and no dot both keys stay
                // empty.
                if (_g944._g889 && name.IndexOf('.') > -1)
                    qualifiedKey = _g3410._g3495(name);
                else if (_g944._g888)
                    simpleKey = _g2808._g2813(name);

                string firstValue, secondValue, thirdValue;

                if (useAlternate)
                {
                    firstValue = _g3787;
                    secondValue = _g3789;
                    thirdValue = _g368;
                }
                else
                {
                    firstValue = _g367;
                    secondValue = _g792;
                    thirdValue = _g368;
                }

                // The seeds are passed by ref, and the outputs take the updated values only when
                // this returns true.
                if (_g2808._g2812(simpleKey, _g944, qualifiedKey, ref firstValue, ref secondValue, ref thirdValue, useAlternate))
                {
                    first = firstValue;
                    second = secondValue;
                    third = thirdValue;

                    return true;
                }
            }

            // A disabled or failed lookup gives three empty strings and false.
            first = "";
            second = "";
            third = "";

            return false;
        }

    }
}
