/*
 * Checks the control's COM contract through reflection and the registry. The declared event source
 * must be IKwCalcCtrlEvent, and each method of that interface needs an event of the same name
 * whose delegate has the same parameter and return types. The static registration functions must
 * add a Control subkey under the class's CLSID key and remove it again, and must fail when that
 * class key is absent. The registration test creates and deletes a real key under
 * HKEY_CLASSES_ROOT, so it needs write access there.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Xunit;

namespace KwCalc.Tests
{
    public class ComContractTests
    {
        [Fact]
        public void Events_MatchTheSourceInterface()
        {
            // The attribute's value may end in null characters, so they are trimmed before it is
            // compared with a single interface name.
            Assert.Equal(typeof(IKwCalcCtrlEvent).FullName, typeof(FormulaCalcCtrl).GetCustomAttribute<ComSourceInterfacesAttribute>().Value.TrimEnd('\0'));

            foreach (MethodInfo method in typeof(IKwCalcCtrlEvent).GetMethods())
            {
                // When no event has the method's name, GetEvent returns null and this line throws,
                // which fails the test.
                MethodInfo invoke = typeof(FormulaCalcCtrl).GetEvent(method.Name).EventHandlerType.GetMethod("Invoke");
                Assert.Equal(method.GetParameters().Select(param => param.ParameterType), invoke.GetParameters().Select(param => param.ParameterType));
                Assert.Equal(method.ReturnType, invoke.ReturnType);
            }
        }

        /// <summary>
        /// Single fails unless exactly one static method carries the attribute. Invoke wraps any
        /// exception that method throws in TargetInvocationException.
        /// </summary>
        static void CallAsRegistrationTool(Type attributeType, string strKey)
        {
            typeof(FormulaCalcCtrl).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(method => method.IsDefined(attributeType)).Invoke(null, new object[] { strKey });
        }

        [Fact]
        public void RegisterFunctions_MarkAndUnmarkTheClassAsControl()
        {
            // Gives a key such as CLSID\{…} with the GUID in upper case inside braces.
            string strClassKey = @"CLSID\{" + typeof(FormulaCalcCtrl).GUID.ToString().ToUpper() + "}";
            Registry.ClassesRoot.CreateSubKey(strClassKey).Close();
            try
            {
                CallAsRegistrationTool(typeof(ComRegisterFunctionAttribute), @"HKEY_CLASSES_ROOT\" + strClassKey);
                Assert.NotNull(Registry.ClassesRoot.OpenSubKey(strClassKey + @"\Control"));

                CallAsRegistrationTool(typeof(ComUnregisterFunctionAttribute), @"HKEY_CLASSES_ROOT\" + strClassKey);
                Assert.Null(Registry.ClassesRoot.OpenSubKey(strClassKey + @"\Control"));
            }
            finally
            {
                // Runs even after a failed assert, so no key is left behind; the check below then
                // depends on the class key being gone.
                Registry.ClassesRoot.DeleteSubKeyTree(strClassKey);
            }

            // Without the class key that the tool makes first, there is nothing to mark.
            TargetInvocationException ex = Assert.Throws<TargetInvocationException>(
                () => CallAsRegistrationTool(typeof(ComRegisterFunctionAttribute), @"HKEY_CLASSES_ROOT\" + strClassKey));
            // Two layers: reflection wraps the function's own ComRegistrationException, which in
            // turn carries the underlying registry failure.
            Assert.IsType<ComRegistrationException>(ex.InnerException);
            Assert.NotNull(ex.InnerException.InnerException);
        }
    }
}
