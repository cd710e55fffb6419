/// <summary>
/// Holds the four cars and which one is selected, car 0 at first.
/// </summary>
public class CarManager
{
	public static readonly CarManager Instance = new CarManager();

	public Car[] cars = new Car[] { new Car(0), new Car(1), new Car(2), new Car(3) };

	public Car currentCar;

	public CarManager()
	{
		currentCar = cars[0];
	}
}
