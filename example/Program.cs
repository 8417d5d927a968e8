/*
 * Plays the JavaScript app's part: creates DeviceStatus and PinManager with a callback, listens to
 * RaiseOnCompleteEvent, and runs the operations named on the command line in order, printing each
 * result, each callback message and each PinInfo event.
 *   ids | ready ID | ussd ID | wifi | properties ID | enter ID PIN | change ID OLD NEW | state ID
 *   | enable ID PIN | disable ID PIN | unblock ID PUK NEW | servers | reporting BUILDTYPE
 */
using System;
using NativeWrapper;

JSCallback callback = msg => Console.WriteLine("callback: " + msg);
DeviceStatus2 deviceStatus = DeviceStatus2.create(callback);
PinManager pinManager = new PinManager(callback);
pinManager.RaiseOnCompleteEvent += (sender, e) => {
    PinInfo info = (PinInfo)e;
    Console.WriteLine($"event: {info.eventName} requestId={info.requestId} status=0x{info.status:X8} " +
                      $"pinState={info.pinState} pinType={info.pinType} attemptsLeft={info.attemptsLeft}");
};

int i = 0;
string Next() => args[++i];
for (; i < args.Length; i++) {
    string operation = args[i];
    object result;
    switch (operation) {
        case "ids": result = string.Join(", ", deviceStatus.GetAvailableInterfaceIds()); break;
        case "ready": result = deviceStatus.GetReadyState(Next()); break;
        case "ussd": result = deviceStatus.SupportsUssd(Next()); break;
        case "wifi": result = deviceStatus.IsConnectedToWiFi(); break;
        case "properties":
            PinProperties properties = pinManager.GetPinProperties(Next());
            result = $"format={properties.format} enabled={properties.enabled} " +
                     $"minLength={properties.minLength} maxLength={properties.maxLength}";
            break;
        case "enter": result = pinManager.EnterPin(Next(), Next()); break;
        case "change": result = pinManager.ChangePin(Next(), Next(), Next()); break;
        case "state": result = pinManager.GetPinState(Next()); break;
        case "enable": result = pinManager.EnablePin(Next(), Next()); break;
        case "disable": result = pinManager.DisablePin(Next(), Next()); break;
        case "unblock": result = pinManager.UnblockPin(Next(), Next(), Next()); break;
        case "servers":
            result = string.Join(", ", DiscoverServers.getSERVER_SYSTEM_TEST(), DiscoverServers.getSERVER_OPCO_TEST(),
                                 DiscoverServers.getSERVER_PROD_REF(), DiscoverServers.getSERVER_PROD());
            break;
        case "reporting":
            string buildType = Next();
            result = string.Join(", ", ReportingCredentials2.getUser(), ReportingCredentials2.getPass(),
                                 ReportingCredentials2.getBaseUrl(), ReportingCredentials2.getUri(),
                                 ReportingCredentials2.getInfoTypePrefix(buildType));
            break;
        default: Console.Error.WriteLine("unknown operation: " + operation); return 2;
    }
    Console.WriteLine(operation + ": " + result);
}
return 0;
