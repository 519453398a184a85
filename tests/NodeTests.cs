/*
 * Checks that SetValue on an AxNode whose ActiveX control has not been created throws
 * InvalidActiveXStateException.
 */
using System.Windows.Forms;
using AxNodeLib;
using Xunit;

public class NodeTests
{
    [Fact]
    public void SetValueBeforeTheControlIsCreatedThrows()
    {
        using (var node = new AxNode())
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => node.SetValue("key"));
        }
    }
}
