using System;
using UnityEngine;

namespace RENNOTIA.Foundation {
	// This class models a weighted table. This is used for random selections
	// based on a weighted chance. Call Add to setup the table, GetRandomID to
	// get a random id, and Remove to remove an ID from the table.
	public class PhantomWeightTable {
		private int totalWeight;
		private PhantomArrayList<WeightStruct> weightsList;

		public struct WeightStruct {
			public int uniqueID;
			public int weight;
		}
		
		// Constructor
		public PhantomWeightTable() {
			totalWeight = 0;
			weightsList = new PhantomArrayList<WeightStruct>();
			weightsList.Clear();
		}

		// Function that adds a weight to the weight table. uniqueID should be a unique
		// ID to represent an object in the table. The weight parameter is the chance
		// that the uniqueID would be returned amongst all objects in the weight table.
		public void Add(int uniqueID, int weight) {
			WeightStruct newObj;
			
			newObj = new WeightStruct();
			newObj.uniqueID = uniqueID;
			newObj.weight = weight;
			
			weightsList.Add(newObj);
			// The running total is kept in step with the list; a negative weight lowers it and
			// skews every draw.
			totalWeight += weight;
		}
		
		// Function that removes a uniqueID from the table
		public void Remove(int uniqID) {
			bool completed;

			completed = false;
			// Only the first entry with this ID is removed; duplicates added earlier stay in the
			// table.
			for(int i = 0; i < weightsList.Count && !completed; i++) {
				if(weightsList[i].uniqueID == uniqID) {
					completed = true;
					totalWeight -= weightsList[i].weight;
					weightsList.RemoveAt(i);
				}
			}
		}
		
		// Function to return the total weights
		public int GetTotalWeight() {
			return totalWeight;
		}
		
		// Function to return the weight for a uniqueID
		public int GetWeightForUniqueID(int uniqID) {
			bool completed;
			
			completed = false;
			for(int i = 0; i < weightsList.Count && !completed; i++) {
				if(weightsList[i].uniqueID == uniqID) {
					completed = true;
					return weightsList[i].weight;
				}
			}
			
			// -1 means the ID is absent, so -1 is ambiguous if it was ever added as a weight.
			return -1;
		}
		
		// Function to return a random id based on the total weights.
		public int GetRandomID() {
			int ret;
			int totalWeight;
			int random;
			bool completed;

			// initialize
			ret = -1;
			totalWeight = 0;
			// Range with ints excludes the upper bound, giving 0..total-1; with weights 3 and 1,
			// rolls 0-2 return the first ID and 3 the second.
			random = UnityEngine.Random.Range(0, this.totalWeight);
			completed = false;
			
			// Walks the cumulative sum and takes the first entry whose sum exceeds the roll; an
			// empty table or zero total yields -1.
			for(int i = 0; i < weightsList.Count && !completed; i++) {
				totalWeight += weightsList[i].weight;
				if(totalWeight > random) {
					completed = true;
					ret = weightsList[i].uniqueID;
				}
			}
			
			// return
			return ret;
		}

		// Function to return the amount of items added to the table
		public int GetNumberOfItems() {
			return weightsList.Count;
		}
	}
}
