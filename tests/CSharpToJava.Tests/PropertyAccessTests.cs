using Xunit;

namespace CSharpToJava.Tests
{
	public class PropertyAccessTests
	{
		private static string Convert(string source)
		{
			TestSupport.FreshSettings();
			var worker = new Form1(source, true, "");
			worker.convertPartOfForm();
			return worker.cMyTargetText;
		}

		[Fact]
		public void ADecimalPropertyWithWrittenAccessorsIsSetThroughItsSetterInItsOwnClass()
		{
			string java = Convert("class Account\r\n{\r\n    private decimal balance;\r\n    public decimal Balance\r\n    {\r\n        get { return balance; }\r\n        private set { balance = value; }\r\n    }\r\n    public Account(decimal opening)\r\n    {\r\n        Balance = opening;\r\n    }\r\n    public void Withdraw(decimal amount)\r\n    {\r\n        Balance -= amount;\r\n    }\r\n}\r\n");
			Assert.Contains("setBalance(opening);", java);
			Assert.Contains("setBalance(getBalance().subtract(amount));", java);
		}

		[Fact]
		public void APropertyOfAUserBaseClassIsReachedThroughItsAccessorsInAndOnTheDerivedClass()
		{
			string java = Convert("class Shape\r\n{\r\n    public string Name { get; set; }\r\n}\r\nclass Circle : Shape\r\n{\r\n    public Circle()\r\n    {\r\n        Name = \"Circle\";\r\n    }\r\n}\r\nclass Keeper\r\n{\r\n    string F()\r\n    {\r\n        var c = new Circle();\r\n        return c.Name.Substring(0, 2);\r\n    }\r\n}\r\n");
			Assert.Contains("setName(\"Circle\");", java);
			Assert.Contains("return c.getName().substring(0, 2);", java);
		}

		[Fact]
		public void APropertyNamedLikeItsTypeHasAVoidSetterAndTheTypeBeforeADotStaysTheType()
		{
			string java = Convert("enum Diet { Herbivore, Carnivore }\r\nclass Animal\r\n{\r\n    public Diet Diet { get; set; }\r\n}\r\nclass Lion : Animal\r\n{\r\n    public Lion()\r\n    {\r\n        Diet = Diet.Carnivore;\r\n    }\r\n}\r\n");
			Assert.Contains("public final void setDiet(Diet value)", java);
			Assert.Contains("setDiet(Diet.Carnivore);", java);
		}

		[Fact]
		public void APropertyIsReachedThroughAValueOfABoundedTypeParameterAndThroughAMapEntrysValue()
		{
			string java = Convert("using System.Collections.Generic;\r\nclass Account\r\n{\r\n    public string Owner { get; set; }\r\n}\r\nclass Registry<T> where T : Account\r\n{\r\n    private Dictionary<string, T> byOwner = new Dictionary<string, T>();\r\n    public void Add(T account)\r\n    {\r\n        byOwner[account.Owner] = account;\r\n        foreach (KeyValuePair<string, T> pair in byOwner)\r\n            System.Console.WriteLine(pair.Value.Owner);\r\n    }\r\n}\r\n");
			Assert.Contains("byOwner.put(account.getOwner(), account);", java);
			Assert.Contains("System.out.println(pair.getValue().getOwner());", java);
		}
	}
}
