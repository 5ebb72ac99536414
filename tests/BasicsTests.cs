/*
 * Checks the basic service's Test method: a normal call echoes its argument, a wrong header is
 * refused.
 */
using Xunit;

namespace CostSys.Tests;

public class BasicsTests
{
    [Fact]
    public void J28_Test_answers_with_a_valid_header_and_refuses_a_wrong_one()
    {
        Assert.Equal("Hello:7", Soap.Call("BASService", "Test", ("a", 7)).Value);
        Assert.Equal("非法访问！(请更新系统)", Soap.Call("BASService", "Test", Soap.Header("costsys", "wrong"), ("a", 7)).Value);
    }
}
