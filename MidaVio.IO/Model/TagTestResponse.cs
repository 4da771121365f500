/*
 * Holds the outcome of one tag test. It is either a success, carrying the device address, RSSI,
 * accelerometer and battery values, or an error, carrying only a message. The Error flag tells the
 * two apart, and ToString uses it.
 */
namespace MidaVio.IO.Model
{
    public class TagTestResponse
    {
        public string Id { get; }

       
        public int Rssi { get; }

       
        public double Accelerometer { get; }

        public double BatteryLevel { get; }

        public bool Error { get; }

        public string ErrorMessage { get; }


        public TagTestResponse(string id, int rssi, double accelerometer, double batteryLevel)
        {
            Id = id;
            Rssi = rssi;
            Accelerometer = accelerometer;
            BatteryLevel = batteryLevel;
        }

        /// <summary>
        /// The measurement properties keep their defaults here, so callers must check Error before
        /// reading them.
        /// </summary>
        public TagTestResponse(string errorMessage)
        {
            Error = true;
            ErrorMessage = errorMessage;

        }

        public override string ToString()
        {

            return Error ? $"Error message {ErrorMessage}" : $"TagTestResponse: Id={Id}, Rssi={Rssi}, Accelerometer={Accelerometer}, BatteryLevel={BatteryLevel}";
        }
    }
}
