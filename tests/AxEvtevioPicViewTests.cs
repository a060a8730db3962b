/*
 * Checks that calling a method on a wrapper that has no created ActiveX control throws AxHost's
 * invalid-state exception.
 */
using System.Windows.Forms;
using AxBriroNix;
using Xunit;

namespace KwCalc.Tests
{
    public class AxEvtevioPicViewTests
    {
        [Fact]
        public void MethodsWithoutActiveXControl_ThrowInvalidActiveXState()
        {
            AxEvtevioPicView picView = new AxEvtevioPicView();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => picView.ShowPicFile("pic.bmp"));
        }
    }
}
