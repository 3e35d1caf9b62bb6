/*
 * Tests OperIoc against the exported test modules: lookup by module name, reuse of loaded
 * controls, listing in load order, clearing, and the single HttpRequestLogic instance. xUnit
 * builds a new test class instance per test, so each test starts with an empty container.
 */
using ModuleInterface.Implement;
using Xunit;

namespace ModuleInterface.Tests
{
    public class OperIocTests
    {
        private readonly OperIoc ioc = new OperIoc();

        [Fact]
        public void LoadsByNameAndCaches()
        {
            var a = ioc.GetUserControl("A");
            Assert.IsType<ModuleA>(a);
            Assert.Same(a, ioc.GetUserControl("A"));
            Assert.Null(ioc.GetUserControl("Nope"));
            // GetModules is expected to return a new object on every call, unlike the reused
            // control.
            Assert.NotSame(ioc.GetModules("A"), ioc.GetModules("A"));
        }

        [Fact]
        public void ListsLoadedControlsInLoadOrder()
        {
            Assert.Empty(ioc.GetAllUserControls());
            var b = ioc.GetUserControl("B");
            var a = ioc.GetUserControl("A");
            // The order follows the first GetUserControl calls, B then A, not the alphabetical
            // order of the names.
            Assert.Equal(new[] { b, a }, ioc.GetAllUserControls());
            Assert.Equal("B", b.Text);
            Assert.Equal("", a.Text);
        }

        [Fact]
        public void ClearEmptiesTheListAndReloads()
        {
            var a = ioc.GetUserControl("A");
            ioc.Clear();
            Assert.Empty(ioc.GetAllUserControls());
            // After Clear, the same name yields a newly created control.
            Assert.NotSame(a, ioc.GetUserControl("A"));
        }

        [Fact]
        public void ServiceLogicIsOneInstance()
        {
            IServiceLogic logic = HttpRequestLogic.Instance;
            Assert.NotNull(logic);
            Assert.Same(logic, HttpRequestLogic.Instance);
        }
    }
}
