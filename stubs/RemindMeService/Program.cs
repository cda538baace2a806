// A stand-in of the "Remind Me" capture service, the Windows service of the product that records the
// window titles and screenshots; that service is not in this code. This program captures nothing: it
// only runs until it is stopped (RemindMeManager.StopService ends its process), so that starting,
// stopping and restarting the service can be done and seen. Records for the day view are made by
// hand or by a capture program, in the format the README gives.
using System.Threading;

namespace RemindMeService
{
    static class Program
    {
        static void Main()
        {
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
