/*
 * Defines plain data holders for parsed API responses, plus a Java-style enumeration of the five
 * response kinds. ApiNode, Reading and Sensor each take every value through their constructor and
 * store it unchanged as a string, with no parsing or null checks. Their properties can only be set
 * from inside the class, although the internal backing fields can still be written by any code in
 * the same assembly. The only shared state is the set of static responseTypes instances, which the
 * static constructor creates once in ordinal order.
 */
using IKVM.Attributes;
using java.lang;
using System;
using System.Runtime.CompilerServices;

namespace SmtApiResponseParser
{
    public class ApiResponses
    {
        /// <summary>
        /// Node record of three strings. The constructor is the only place that fills it, so a
        /// caller that passes null gets null back from the matching property.
        /// </summary>
        public class ApiNode
        {
            internal string _nodeID;

            public string nodeID
            {
                [HideFromJava]
                get
                {
                    return _nodeID;
                }
                // The setter is private, so code outside the class changes the value only through
                // the internal field.
                [HideFromJava]
                private set
                {
                    _nodeID = value;
                }
            }

            internal string _phyID;

            public string phyID
            {
                [HideFromJava]
                get
                {
                    return _phyID;
                }
                [HideFromJava]
                private set
                {
                    _phyID = value;
                }
            }

            internal string _name;

            public string name
            {
                [HideFromJava]
                get
                {
                    return _name;
                }
                [HideFromJava]
                private set
                {
                    _name = value;
                }
            }

            /// <summary>
            /// Assigns straight to the backing fields without going through the private setters, so
            /// no extra logic runs on construction.
            /// </summary>
            [LineNumberTable(new byte[]
            {
                159, 159, 104, 103, 103, 103
            }), MethodImpl(MethodImplOptions.NoInlining)]
            public ApiNode(string nodeID, string phyID, string name)
            {
                _nodeID = nodeID;
                _phyID = phyID;
                _name = name;
            }
        }

        /// <summary>
        /// Built on java.lang.Enum, so each instance carries a name and an ordinal. Code on the
        /// Java side can compare, switch on and look up these values like any Java enum.
        /// </summary>
        [Serializable]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [Signature("Ljava/lang/Enum<LSmtApiResponseParser/ApiResponses$responseTypes;>;")]
        public sealed class responseTypes : java.lang.Enum
        {
            /// <summary>
            /// Lists the same five names in the same order as the ordinals 0 to 4 given in the
            /// static constructor. A new response kind has to be added both here and there, at
            /// matching positions.
            /// </summary>
            [Serializable]
            [HideFromJava]
            public enum __Enum
            {
                LOGIN,
                NODES,
                SENSORS,
                SENSORDATA,
                LOGOUT
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static responseTypes login;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static responseTypes nodes;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static responseTypes sensors;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static responseTypes sensorData;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static responseTypes logout;

            /// <summary>
            /// Holds every instance in ordinal order. It is read only by values(), which hands out
            /// copies rather than this array.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static responseTypes[] allValues;

            [LineNumberTable(new byte[]
            {
                159, 147, 112, 112, 112, 112, 240, 59
            })]
            static responseTypes()
            {
                login = new responseTypes("LOGIN", 0);
                nodes = new responseTypes("NODES", 1);
                sensors = new responseTypes("SENSORS", 2);
                sensorData = new responseTypes("SENSORDATA", 3);
                logout = new responseTypes("LOGOUT", 4);
                // The array order must follow the ordinals, so that values()[i].ordinal() equals
                // i. For example, values()[3] is sensorData, whose ordinal is 3.
                allValues = new responseTypes[]
                {
                    login,
                    nodes,
                    sensors,
                    sensorData,
                    logout
                };
            }

            /// <summary>
            /// Private, so the five instances made by the static constructor are the only ones that
            /// can exist.
            /// </summary>
            [LineNumberTable((ushort)4), MethodImpl(MethodImplOptions.NoInlining)]
            private responseTypes(string name, int ordinal) : base(name, ordinal)
            {
                GC.KeepAlive(this);
            }

            /// <summary>
            /// The upper-case properties return the same objects as the lower-case internal fields.
            /// LOGIN and login therefore refer to one instance.
            /// </summary>
            public static responseTypes LOGIN
            {
                [HideFromJava]
                get
                {
                    return login;
                }
            }

            public static responseTypes NODES
            {
                [HideFromJava]
                get
                {
                    return nodes;
                }
            }

            public static responseTypes SENSORS
            {
                [HideFromJava]
                get
                {
                    return sensors;
                }
            }

            public static responseTypes SENSORDATA
            {
                [HideFromJava]
                get
                {
                    return sensorData;
                }
            }

            public static responseTypes LOGOUT
            {
                [HideFromJava]
                get
                {
                    return logout;
                }
            }

            /// <summary>
            /// Has an empty body. Because the type has an explicit static constructor, calling this
            /// method still forces that constructor to run first.
            /// </summary>
            [SpecialName, MethodImpl(MethodImplOptions.NoInlining), HideFromJava]
            public static void __clinit__()
            {
            }

            [LineNumberTable((ushort)1)]
            public static responseTypes[] values()
            {
                responseTypes[] copy = new responseTypes[allValues.Length];
                System.Array.Copy(allValues, 0, copy, 0, allValues.Length);
                return copy;
            }

            [LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
            public static responseTypes valueOf(string str)
            {
                return (responseTypes)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<responseTypes>.Value, str);
            }
        }

        /// <summary>
        /// One sensor reading, kept entirely as strings. The raw value, timestamp and unit are
        /// stored exactly as given, so any numeric or date conversion is left to the caller.
        /// </summary>
        public class Reading
        {
            internal string _dataID;

            public string dataID
            {
                [HideFromJava]
                get
                {
                    return _dataID;
                }
                [HideFromJava]
                private set
                {
                    _dataID = value;
                }
            }

            internal string _sensorID;

            public string sensorID
            {
                [HideFromJava]
                get
                {
                    return _sensorID;
                }
                [HideFromJava]
                private set
                {
                    _sensorID = value;
                }
            }

            internal string _raw;

            public string raw
            {
                [HideFromJava]
                get
                {
                    return _raw;
                }
                [HideFromJava]
                private set
                {
                    _raw = value;
                }
            }

            internal string _timestamp;

            public string timestamp
            {
                [HideFromJava]
                get
                {
                    return _timestamp;
                }
                [HideFromJava]
                private set
                {
                    _timestamp = value;
                }
            }

            internal string _engUnit;

            public string engUnit
            {
                [HideFromJava]
                get
                {
                    return _engUnit;
                }
                [HideFromJava]
                private set
                {
                    _engUnit = value;
                }
            }

            [LineNumberTable(new byte[]
            {
                159, 189, 104, 103, 103, 103, 104, 104
            }), MethodImpl(MethodImplOptions.NoInlining)]
            public Reading(string dataID, string sensorID, string raw, string timestamp, string engUnit)
            {
                // Stores all five arguments in declaration order with no validation. Empty or null
                // values are kept as they are.
                _dataID = dataID;
                _sensorID = sensorID;
                _raw = raw;
                _timestamp = timestamp;
                _engUnit = engUnit;
            }
        }

        /// <summary>
        /// Sensor description pairing a sensor's id and name with its input and its type id and
        /// name. Like the other records, every value is a string set once through the constructor.
        /// </summary>
        public class Sensor
        {
            internal string _sensorID;

            public string sensorID
            {
                [HideFromJava]
                get
                {
                    return _sensorID;
                }
                [HideFromJava]
                private set
                {
                    _sensorID = value;
                }
            }

            internal string _sensorName;

            public string sensorName
            {
                [HideFromJava]
                get
                {
                    return _sensorName;
                }
                [HideFromJava]
                private set
                {
                    _sensorName = value;
                }
            }

            internal string _input;

            public string input
            {
                [HideFromJava]
                get
                {
                    return _input;
                }
                [HideFromJava]
                private set
                {
                    _input = value;
                }
            }

            internal string _sensorTypeID;

            public string sensorTypeID
            {
                [HideFromJava]
                get
                {
                    return _sensorTypeID;
                }
                [HideFromJava]
                private set
                {
                    _sensorTypeID = value;
                }
            }

            internal string _sensorTypeName;

            public string sensorTypeName
            {
                [HideFromJava]
                get
                {
                    return _sensorTypeName;
                }
                [HideFromJava]
                private set
                {
                    _sensorTypeName = value;
                }
            }

            [LineNumberTable(new byte[]
            {
                159, 173, 104, 103, 103, 103, 104, 104
            }), MethodImpl(MethodImplOptions.NoInlining)]
            public Sensor(string sensorID, string sensorName, string input, string sensorTypeID, string sensorTypeName)
            {
                // Copies each argument into its field unchanged. The two type fields are stored
                // separately, so nothing checks that sensorTypeName matches sensorTypeID.
                _sensorID = sensorID;
                _sensorName = sensorName;
                _input = input;
                _sensorTypeID = sensorTypeID;
                _sensorTypeName = sensorTypeName;
            }
        }

        /// <summary>
        /// Holds no state. The nested types are static members in C#, so they can be created and
        /// used without an ApiResponses instance.
        /// </summary>
        [LineNumberTable((ushort)3), MethodImpl(MethodImplOptions.NoInlining)]
        public ApiResponses()
        {
        }
    }
}
