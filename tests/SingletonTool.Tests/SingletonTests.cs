/*
 * Tests that the singleton holders keep one instance per type argument in static storage.
 * Signlethon Get creates that instance lazily, while SignlethonWithParams Create makes it
 * explicitly and passes its argument to SetParams exactly once. The manager classes are checked to
 * return that same shared instance instead of building their own. Because the instance stays
 * stored for the whole test run, each test declares its own nested types, so no test sees an
 * instance another test made, whatever order they run in.
 */
using System;
using Tools.SingletonTool.Base;
using Tools.SingletonTool.Manager;
using Tools.SingletonTool.Static;
using Xunit;

namespace Tools.SingletonTool.Tests
{
    /// <summary>
    /// Counts the SetParams calls and keeps the last param. Each test subclasses it for its own T.
    /// </summary>
    public class Counted : ISignlethonWithParams<string>
    {
        public int Calls;
        public string Param;

        public void SetParams(string param)
        {
            // Counting calls lets tests prove that a rejected second Create never reaches the
            // stored instance.
            Calls++;
            Param = param;
        }
    }

    public class SignlethonTests
    {
        class Own { }
        class Other { }

        [Fact]
        public void GetCreatesOnceAndEachTypeKeepsItsOwn()
        {
            // This holds only while no other code has used Own, because an instance, once made,
            // stays stored for the process.
            Assert.False(Signlethon<Own>.ExistInstance);
            Own first = Signlethon<Own>.Get();
            Assert.True(Signlethon<Own>.ExistInstance);
            Assert.Same(first, Signlethon<Own>.Get());
            // Making the Own instance gave Other none, so storage is separate for each type
            // argument.
            Assert.False(Signlethon<Other>.ExistInstance);
        }
    }

    public class SignlethonWithParamsTests
    {
        class Made : Counted { }
        class NotMade : Counted { }
        class MadeTwice : Counted { }

        [Fact]
        public void CreateSetsParamsOnceAndGetReturnsIt()
        {
            Made made = SignlethonWithParams<Made, string>.Create("p");
            Assert.Equal(1, made.Calls);
            Assert.Equal("p", made.Param);
            Assert.Same(made, SignlethonWithParams<Made, string>.Get());
        }

        [Fact]
        public void GetBeforeCreateThrows()
        {
            // Assert.Throws passes only for exactly Exception, so a derived exception type would
            // fail this test.
            Assert.Throws<Exception>(() => SignlethonWithParams<NotMade, string>.Get());
        }

        [Fact]
        public void SecondCreateThrowsAndKeepsTheFirst()
        {
            MadeTwice first = SignlethonWithParams<MadeTwice, string>.Create("first");
            Assert.Throws<Exception>(() => SignlethonWithParams<MadeTwice, string>.Create("second"));
            Assert.Same(first, SignlethonWithParams<MadeTwice, string>.Get());
            // Calls is still 1, so the rejected Create never called SetParams on the stored
            // instance.
            Assert.Equal(1, first.Calls);
            Assert.Equal("first", first.Param);
        }
    }

    public class SinglethonManagerTests
    {
        class Shared { }

        [Fact]
        public void ManagersShareTheSignlethonInstance()
        {
            ISignlethonManager<Shared> one = new SinglethonManager<Shared>();
            ISignlethonManager<Shared> two = new SinglethonManager<Shared>();
            Assert.Same(one.Get(), two.Get());
            // The manager returns the very instance Signlethon holds, as Assert.Same checks
            // reference identity.
            Assert.Same(Signlethon<Shared>.Get(), one.Get());
        }
    }

    public class SignlethonWithParamsManagerTests
    {
        class Made : Counted { }
        class Attached : Counted { }

        [Fact]
        public void ParamConstructorCreatesTheInstance()
        {
            ISignlethonManager<Made> manager = new SignlethonWithParamsManager<Made, string>("p");
            Assert.Equal("p", manager.Get().Param);
            Assert.Same(SignlethonWithParams<Made, string>.Get(), manager.Get());
        }

        [Fact]
        public void ParameterlessConstructorOnlyAttaches()
        {
            // With no prior Create the parameterless constructor throws, so it can only attach to
            // an instance that already exists.
            Assert.Throws<Exception>(() => new SignlethonWithParamsManager<Attached, string>());
            Attached made = new SignlethonWithParamsManager<Attached, string>("p").Get();
            ISignlethonManager<Attached> attached = new SignlethonWithParamsManager<Attached, string>();
            Assert.Same(made, attached.Get());
        }
    }
}
