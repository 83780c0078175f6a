/*
 * Checks that UserData raises PropertyChanged named "Value" only when the value actually changes.
 */
using System.Collections.Generic;
using Xunit;

namespace RalveTo.Tests
{
    public class UserDataTests
    {
        [Fact]
        public void Value_notifies_under_its_own_name_on_a_real_change_only()
        {
            var data = new UserData();
            var names = new List<string>();
            data.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            data.Value = true;
            Assert.Equal(new[] { "Value" }, names);

            // Setting the same value again must not raise a second event.
            data.Value = true;
            Assert.Single(names);

            data.Value = false;
            Assert.Equal(new[] { "Value", "Value" }, names);
        }
    }
}
