// ******************************************************************
//  创建描述：根据配置的数据链接类型，工厂模式创建数据访问（BLL）对象
// ******************************************************************
using System;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// Maps each interface from the IBLL namespace to its concrete class in the BLL namespace,
        /// choosing by the process-wide setting Common.Model.PublicInfo.DataSourceType as it stands
        /// when a method is called. Every factory method follows one pattern: when the setting is
        /// EMS it builds and returns a new object typed as the matching interface, and for
        /// webservice or any other value it throws System.Exception. No state is kept here, so each
        /// call yields a fresh instance and nothing is cached or shared between methods. The
        /// setting must be assigned before any factory is called, and changing it later affects
        /// only later calls.
        /// </summary>
        public static IOD_SD_A_N_104000 CreateOD_SD_A_N_104000()
        {
            // The static setting is read anew on each call rather than captured once, so a value
            // assigned after startup takes effect at the next creation.
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // EMS is the only value that yields an object; supporting another source means
                // placing a case with its own return above the combined webservice and default
                // labels.
                case Common.Model.EnumDataSourceType.EMS:
                    // The parameterless constructor builds the object, which goes back through the
                    // interface, so callers compile only against IBLL and the class behind it can
                    // change.
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_104000();
                // This label carries no statements and drops into default, so webservice is
                // treated exactly like an unknown value.
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // The literal and the enum are joined with no separator, so for webservice the
                    // message reads Common.Model.PublicInfo.DataSourceTypewebservice.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Each call constructs a new object, so two callers never share instance state through
        /// this factory; a caller that wants reuse must keep its own reference.
        /// </summary>
        public static IOD_SD_A_N_105000 CreateOD_SD_A_N_105000()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105000();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // Any path that does not return throws, so none of these methods ever returns
                    // null and callers need no null check on the result.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// No return follows the switch because every branch either returns or throws, which the
        /// compiler requires of a method with a return type.
        /// </summary>
        public static IOD_SD_A_N_105010 CreateOD_SD_A_N_105010()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    // The BLL namespace is not imported, so the class name is written in full,
                    // while the interface in the signature resolves through the IBLL using
                    // directive.
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105010();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The return type binds this class to its interface at compile time: if OD_SD_A_N_105020
        /// stopped implementing IOD_SD_A_N_105020 the build would fail here rather than at a call
        /// site.
        /// </summary>
        public static IOD_SD_A_N_105020 CreateOD_SD_A_N_105020()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105020();
                case Common.Model.EnumDataSourceType.webservice:
                // Grouping webservice with default means a process configured for webservice gets
                // an exception from every factory here rather than an object.
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_105030 CreateOD_SD_A_N_105030()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105030();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // The thrown type is System.Exception, so a catch clause cannot single this
                    // failure out by type; only the message text tells it apart.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// No locking or caching surrounds the setting here, so the branch taken depends only on
        /// the value it holds at the instant the switch reads it.
        /// </summary>
        public static IOD_SD_A_N_105040 CreateOD_SD_A_N_105040()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                // Worked example: with the setting at EMS a new OD_SD_A_N_105040 comes back; with
                // webservice control falls through to default and throws before any object is
                // built.
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105040();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_105050 CreateOD_SD_A_N_105050()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105050();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // The concatenation converts the enum with ToString, so for any declared
                    // member the message shows the member's name rather than its number.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// A throw leaves no partly built object behind, because construction happens only inside
        /// the EMS branch.
        /// </summary>
        public static IOD_SD_A_N_105060 CreateOD_SD_A_N_105060()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105060();
                // Removing this label would not change behavior, since default already catches
                // webservice; giving it statements of its own would.
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The constructor runs on every call, so calling this inside a loop builds one object per
        /// iteration, with whatever cost or side effects that constructor has.
        /// </summary>
        public static IOD_SD_A_N_105070 CreateOD_SD_A_N_105070()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    // Exceptions raised inside the constructor are not caught here and reach the
                    // caller unchanged, so a caller may see either that failure or the data-source
                    // exception below.
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105070();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// None of these methods depends on another; they can be called in any order with the same
        /// results, provided the setting is assigned beforehand.
        /// </summary>
        public static IOD_SD_A_N_105080 CreateOD_SD_A_N_105080()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105080();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Despite the neighbouring suffix, this factory is separate from the 105080 one: each has
        /// its own interface and class, and neither call creates the other's object.
        /// </summary>
        public static IOD_SD_A_N_105081 CreateOD_SD_A_N_105081()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105081();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // The message holds no interface or method name, so the text alone cannot tell
                    // which factory failed; the exception's stack trace identifies the method.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Because the setting lives in a static member, one choice governs every factory in the
        /// process; no parameter lets a single call ask for a different source.
        /// </summary>
        public static IOD_SD_A_N_105090 CreateOD_SD_A_N_105090()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    // A return inside a case section ends the method at once, so no break is
                    // needed; C# requires each non-empty section to end in a jump such as return,
                    // throw or break.
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105090();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// A caller that casts the returned interface back to the BLL class ties itself to the EMS
        /// implementation and gives up the indirection this factory provides.
        /// </summary>
        public static IOD_SD_A_N_105091 CreateOD_SD_A_N_105091()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105091();
                // The webservice label may share the default section only because its own section
                // is empty; any statement under it would need a jump at its end.
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Each method repeats its own switch, so adding a supported source means adding a case to
        /// every one; a method left without it keeps throwing for that source.
        /// </summary>
        public static IOD_SD_A_N_105100 CreateOD_SD_A_N_105100()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105100();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // If the setting held a value outside the enum's members, such as one cast
                    // from an integer, the message ends with that integer's digits instead of a
                    // name.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The case names EMS directly, so renaming or removing that enum member breaks the build
        /// here and in each other factory method of this class.
        /// </summary>
        public static IOD_SD_A_N_105110 CreateOD_SD_A_N_105110()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105110();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    // Default stays reachable beyond the two members named here, because a C# enum
                    // variable can hold any value of its underlying type, not only its declared
                    // members.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Only the parameterless constructor is used, so an implementation that needed arguments
        /// could not be produced by this factory without changing the method.
        /// </summary>
        public static IOD_SD_A_N_105120 CreateOD_SD_A_N_105120()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_105120();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The methods are static and the class is sealed, so callers use BLLInstance directly
        /// without an instance and cannot override a factory by deriving from it.
        /// </summary>
        public static IOD_SD_A_N_106000 CreateOD_SD_A_N_106000()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_106000();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Worked example: with EMS set, two consecutive calls return two different
        /// OD_SD_A_N_107010 objects, and comparing their references gives false.
        /// </summary>
        public static IOD_SD_A_N_107010 CreateOD_SD_A_N_107010()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107010();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The 107011 to 107014 factories below select and throw the same way, so a change to the
        /// selection rule must be repeated in each of them.
        /// </summary>
        public static IOD_SD_A_N_107011 CreateOD_SD_A_N_107011()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107011();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The returned object's behavior is defined by its BLL class; this method only decides
        /// whether one is made, not how it works.
        /// </summary>
        public static IOD_SD_A_N_107012 CreateOD_SD_A_N_107012()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107012();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Nothing checks the setting beforehand; whichever value it holds when the switch runs
        /// decides the outcome, and the throw is the only guard.
        /// </summary>
        public static IOD_SD_A_N_107013 CreateOD_SD_A_N_107013()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107013();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// A caller wrapping these methods in try/catch must catch Exception itself, which also
        /// traps unrelated failures coming from the BLL constructor.
        /// </summary>
        public static IOD_SD_A_N_107014 CreateOD_SD_A_N_107014()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107014();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// Worked example: a process set to EMS gets objects here; switching the setting to
        /// webservice mid-run makes the next call throw, while objects already returned stay
        /// usable.
        /// </summary>
        public static IOD_SD_A_N_107020 CreateOD_SD_A_N_107020()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107020();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The method keeps no reference to what it returns, so the caller owns the object's
        /// lifetime entirely.
        /// </summary>
        public static IOD_SD_A_N_107030 CreateOD_SD_A_N_107030()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107030();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Like every method here it neither logs nor records the chosen source; the returned
        /// object is the only trace of which branch ran.
        /// </summary>
        public static IOD_SD_A_N_107040 CreateOD_SD_A_N_107040()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107040();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The interface in the signature, not the order of methods, decides what a caller
        /// receives; asking for 107041 never yields a 107040 or 107042 object.
        /// </summary>
        public static IOD_SD_A_N_107041 CreateOD_SD_A_N_107041()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107041();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_107042 CreateOD_SD_A_N_107042()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107042();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The thrown exception carries no inner exception, so its message and stack trace are all
        /// a caller has for diagnosing the setting.
        /// </summary>
        public static IOD_SD_A_N_107050 CreateOD_SD_A_N_107050()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_107050();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// This factory and the 108010 to 108030 ones after it read the same setting, so while it
        /// stays unchanged they either all produce objects or all throw.
        /// </summary>
        public static IOD_SD_A_N_108000 CreateOD_SD_A_N_108000()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_108000();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_108010 CreateOD_SD_A_N_108010()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_108010();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_108020 CreateOD_SD_A_N_108020()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_108020();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Worked example: with the setting equal to EMS, the switch matches the first label and
        /// returns a new OD_SD_A_N_108030 without reaching the webservice or default section.
        /// </summary>
        public static IOD_SD_A_N_108030 CreateOD_SD_A_N_108030()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_108030();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// No argument is taken, so the object comes back in whatever initial state its constructor
        /// sets up; any further setup falls to the caller.
        /// </summary>
        public static IOD_SD_A_N_109000 CreateOD_SD_A_N_109000()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_109000();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_109010 CreateOD_SD_A_N_109010()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_109010();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The _1 and _2 variants each have a factory of their own; creating OD_SD_A_N_109010
        /// creates neither of them, nor the reverse.
        /// </summary>
        public static IOD_SD_A_N_109010_1 CreateOD_SD_A_N_109010_1()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_109010_1();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_109010_2 CreateOD_SD_A_N_109010_2()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_109010_2();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// Non-numeric suffixes such as FM0000 follow the same pattern as numeric ones; the code
        /// treats every suffix only as part of a type name.
        /// </summary>
        public static IOD_SD_A_N_FM0000 CreateOD_SD_A_N_FM0000()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_FM0000();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_YFXMQKGJB CreateOD_SD_A_N_YFXMQKGJB()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_YFXMQKGJB();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// The SKWGQYXXBGB_1 to _3 methods below are three separate factories, each returning its
        /// own interface type, so none can stand in for another at compile time.
        /// </summary>
        public static IOD_SD_A_N_SKWGQYXXBGB_1 CreateOD_SD_A_N_SKWGQYXXBGB_1()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_SKWGQYXXBGB_1();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_SKWGQYXXBGB_2 CreateOD_SD_A_N_SKWGQYXXBGB_2()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_SKWGQYXXBGB_2();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SD_A_N_SKWGQYXXBGB_3 CreateOD_SD_A_N_SKWGQYXXBGB_3()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SD_A_N_SKWGQYXXBGB_3();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }

        /// <summary>
        /// The SDSAN2017 group uses a different prefix but the same EMS-only selection, so under
        /// webservice these throw just like the methods above.
        /// </summary>
        public static IOD_SDSAN2017_A000000_1 CreateOD_SDSAN2017_A000000_1()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SDSAN2017_A000000_1();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SDSAN2017_A000000_2 CreateOD_SDSAN2017_A000000_2()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SDSAN2017_A000000_2();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        public static IOD_SDSAN2017_A000000_3 CreateOD_SDSAN2017_A000000_3()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SDSAN2017_A000000_3();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// OD_SDSAN2017_A105050 and OD_SD_A_N_105050 are distinct types with distinct interfaces;
        /// the factory for one never returns the other.
        /// </summary>
        public static IOD_SDSAN2017_A105050 CreateOD_SDSAN2017_A105050()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SDSAN2017_A105050();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
        /// <summary>
        /// As the last factory here it shows the full contract once more: a fresh object for EMS,
        /// an Exception naming the setting's value for anything else, and never null.
        /// </summary>
        public static IOD_SDSAN2017_A105070 CreateOD_SDSAN2017_A105070()
        {
            switch (Common.Model.PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.EMS:
                    return new Pelbevio.eTax.OnlineDeclare.BLL.OD_SDSAN2017_A105070();
                case Common.Model.EnumDataSourceType.webservice:
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + Common.Model.PublicInfo.DataSourceType);
            }
        }
    }
}
