/*
 * Sets a first admin password, then changes it, and checks that each one loads back exactly as
 * typed, apostrophe included.
 */
using gradeBook1;
using Xunit;

public class AdminPasswTests
{
    [Fact]
    public void PasswordIsSetChangedAndLoadedAsTyped()
    {
        AdminPassw admin = new AdminPassw(TestDb.Open());
        Assert.True(admin.NewAdminPassw("first", false));
        Assert.Equal("first", admin.LoadAdminPassw());
        Assert.True(admin.NewAdminPassw("it's mine", true));
        Assert.Equal("it's mine", admin.LoadAdminPassw());
    }
}
