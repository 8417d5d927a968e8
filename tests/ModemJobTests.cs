using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MbnStub;
using Microsoft.MBN;
using NativeWrapper;
using Xunit;

// Every test drives the one stand-in device of the process, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The modem and PIN jobs, through DeviceStatus2 and PinManager as the app joins them, against the
/// MBN stand-in and its settings file. Each test leaves the SIM as it found it.
/// </summary>
public class ModemJobTests
{
    /// <summary>
    /// Ids of the two modems in modems.json, in file order; Unknown is the id the tests use for a
    /// modem that is not there.
    /// </summary>
    private const string First = "{4D36E972-0001-11CE-BFC1-08002BE10318}";
    private const string Second = "{4D36E972-0002-11CE-BFC1-08002BE10318}";
    private const string Unknown = "{00000000-0000-0000-0000-000000000000}";

    private readonly List<string> m_messages = new List<string>();
    private readonly List<PinInfo> m_events = new List<PinInfo>();
    private readonly DeviceStatus2 m_deviceStatus;
    private readonly PinManager m_pinManager;

    /// <summary>
    /// xUnit builds a new instance for each test, so both lists start empty every time; the
    /// variables must be set before the wrapper objects are created, since the manager type is
    /// looked up from them.
    /// </summary>
    public ModemJobTests()
    {
        Environment.SetEnvironmentVariable("MBN_INTERFACE_MANAGER_TYPE", typeof(MbnInterfaceManager).AssemblyQualifiedName);
        Environment.SetEnvironmentVariable("MBN_STUB_MODEMS", Path.Combine(AppContext.BaseDirectory, "modems.json"));
        m_deviceStatus = DeviceStatus2.create(m_messages.Add);
        m_pinManager = new PinManager(m_messages.Add);
        m_pinManager.RaiseOnCompleteEvent += OnComplete;
    }

    private void OnComplete(object sender, object pinInfo)
    {
        m_events.Add((PinInfo)pinInfo);
    }

    /// <summary>
    /// A status of 0 counts as success, and the callback message is expected to be the bare
    /// operation name, the same as the event name.
    /// </summary>
    private void AssertCompleted(string eventName, bool succeeded, uint attemptsLeft)
    {
        PinInfo last = m_events.Last();
        Assert.Equal(eventName, last.eventName);
        Assert.Equal(succeeded, last.status == 0);
        Assert.Equal(attemptsLeft, last.attemptsLeft);
        Assert.Equal(eventName, m_messages.Last());
    }

    [Fact]
    public void ListsTheModemInterfaceIds()
    {
        Assert.Equal(new[] { First, Second }, m_deviceStatus.GetAvailableInterfaceIds());
    }

    [Fact]
    public void ReadsTheReadyStateOfTheModemWhoseIdContainsTheGivenOne()
    {
        Assert.Equal(1u, m_deviceStatus.GetReadyState(First));
        // Lower-case "0002-11ce" still finds Second's upper-case id, so matching ignores case; an
        // empty id gives First's state 1, and an unmatched one gives 0.
        Assert.Equal(6u, m_deviceStatus.GetReadyState("0002-11ce"));
        Assert.Equal(1u, m_deviceStatus.GetReadyState(""));
        Assert.Equal(0u, m_deviceStatus.GetReadyState(Unknown));
    }

    [Fact]
    public void SupportsUssdOnlyWithTheUssdCapBit()
    {
        Assert.True(m_deviceStatus.SupportsUssd(First));
        Assert.False(m_deviceStatus.SupportsUssd(Second));
        Assert.False(m_deviceStatus.SupportsUssd(Unknown));
    }

    [Fact]
    public void IsOnWiFiWhileAModemConnectionIsDeactivated()
    {
        MbnModem second = MbnInterfaceManager.Modems[1];
        Assert.True(m_deviceStatus.IsConnectedToWiFi());
        // Modems is the same array the interface objects read, so DeviceStatus2 sees this change;
        // finally restores it for later tests even if the assert fails.
        try
        {
            second.ConnectionState = ActivationState.MBN_ACTIVATION_STATE_ACTIVATED;
            Assert.False(m_deviceStatus.IsConnectedToWiFi());
        }
        finally
        {
            second.ConnectionState = ActivationState.MBN_ACTIVATION_STATE_DEACTIVATED;
        }
    }

    [Fact]
    public void ReadsThePinProperties()
    {
        PinProperties first = m_pinManager.GetPinProperties(First);
        PinProperties second = m_pinManager.GetPinProperties(Second);

        Assert.Equal(("numeric", true, 4u, 8u), (first.format, first.enabled, first.minLength, first.maxLength));
        Assert.Equal(("alphanumeric", false, 4u, 6u), (second.format, second.enabled, second.minLength, second.maxLength));
        // Each GetPinProperties call sends one "pinProperties" message, so two calls give exactly
        // two.
        Assert.Equal(new[] { "pinProperties", "pinProperties" }, m_messages);
    }

    [Fact]
    public void EntersThePinAndAWrongOneCostsAnAttempt()
    {
        // First's PIN is "1234" with 3 attempts: the wrong "9999" drops them to 2, and the right
        // PIN restores 3 and leaves the state NONE.
        m_pinManager.EnterPin(First, "9999");
        AssertCompleted("enterPin", false, 2);

        m_pinManager.EnterPin(First, "1234");
        AssertCompleted("enterPin", true, 3);
        Assert.Equal("MBN_PIN_STATE_NONE", m_events.Last().pinState);
    }

    [Fact]
    public void ChangesThePin()
    {
        m_pinManager.ChangePin(First, "1234", "5678");
        AssertCompleted("changePin", true, 3);

        // After the change the old PIN is wrong and costs an attempt (3 to 2); changing back then
        // restores 3 and the original PIN.
        m_pinManager.ChangePin(First, "1234", "4321");
        AssertCompleted("changePin", false, 2);

        m_pinManager.ChangePin(First, "5678", "1234");
        AssertCompleted("changePin", true, 3);
    }

    [Fact]
    public void AsksForThePinState()
    {
        m_pinManager.GetPinState(First);

        AssertCompleted("getPinState", true, 3);
        Assert.Equal("MBN_PIN_TYPE_PIN1", m_events.Last().pinType);
    }

    [Fact]
    public void EnablesThePin()
    {
        // Second starts disabled with the four-character PIN "abcd", which fits its 4 to 6 range;
        // it is disabled again afterwards to restore it.
        m_pinManager.EnablePin(Second, "abcd");
        AssertCompleted("enablePin", true, 3);
        Assert.True(m_pinManager.GetPinProperties(Second).enabled);

        m_pinManager.DisablePin(Second, "abcd");
    }

    [Fact]
    public void DisablesThePin()
    {
        m_pinManager.DisablePin(First, "1234");
        AssertCompleted("disablePin", true, 3);
        Assert.False(m_pinManager.GetPinProperties(First).enabled);

        m_pinManager.EnablePin(First, "1234");
    }

    [Fact]
    public void UnblocksABlockedPinOnlyWithThePuk()
    {
        // Three wrong entries drive the attempts from 3 to 0. The correct PIN then still fails,
        // because a PIN with no attempts left is rejected before it is compared.
        for (var i = 0; i < 3; i++)
        {
            m_pinManager.EnterPin(Second, "wxyz");
        }
        Assert.Equal("MBN_PIN_STATE_UNBLOCK", m_events.Last().pinState);
        m_pinManager.EnterPin(Second, "abcd");
        AssertCompleted("enterPin", false, 0);

        // A wrong PUK leaves the attempts at 0. The right one sets "abcd" again, which is the same
        // PIN as before, and restores 3 attempts.
        m_pinManager.UnblockPin(Second, "11111111", "abcd");
        AssertCompleted("unblockPin", false, 0);

        m_pinManager.UnblockPin(Second, "87654321", "abcd");
        AssertCompleted("unblockPin", true, 3);
    }

    [Fact]
    public void ReportsEachCompletionWithTheRequestIdTheCallReturned()
    {
        uint enterId = m_pinManager.EnterPin(First, "1234");
        uint stateId = m_pinManager.GetPinState(First);
        // Each completion is raised during the call and carries the id that the call returns, so
        // the ids arrive in call order.
        Assert.Equal(new[] { enterId, stateId }, m_events.Select(pinInfo => pinInfo.requestId));

        m_pinManager.RaiseOnCompleteEvent -= OnComplete;
        m_pinManager.EnterPin(First, "1234");
        // Once the handler is removed, further completions are no longer recorded.
        Assert.Equal(2, m_events.Count);
    }

    [Fact]
    public void PinOperationsOnAnUnknownModemThrowBeforeTheCallback()
    {
        // An unknown id throws before any callback message is sent.
        Assert.Throws<NullReferenceException>(() => m_pinManager.EnterPin(Unknown, "1234"));
        Assert.Throws<NullReferenceException>(() => m_pinManager.GetPinState(Unknown));
        Assert.Empty(m_messages);
    }
}
