/*
 * Holds six values as get/set properties over private backing fields, with no validation or logic.
 * Each property returns what was last assigned: null for the strings and false for the bools until
 * set.
 */
namespace Product
{
   public class Cmd
	{
         string typeValue;
		public string type { 
			get { return typeValue; } 
			set { typeValue = value; }
		}
	    private bool ckValue;

        public bool ck
        {
          get 
          {
             return ckValue;
          }
         set
         {
             ckValue = value;
         }
                

        }
		/// <summary>
		/// Price is stored as a string, so nothing here parses it or checks it as a number; callers
		/// must convert it themselves.
		/// </summary>
		string priceValue;
		public string price { 
			get { return priceValue; } 
			set { priceValue = value; }
		}
		string detailValue;
		public string detail { 
			get { return detailValue; } 
			set { detailValue = value; }
		}
		private bool resultValue;
		public bool result { 
			get { return resultValue; } 
			set { resultValue = value; }
		}
		string exValue;
		public string ex { 
			get { return exValue; } 
			set { exValue = value; }
		}	
	}
}
