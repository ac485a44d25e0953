/*
 * Contract for any object whose float value can be raised by an amount.
 */
using UnityEngine;

namespace ProgressBar.Utils
{
	// Define IIncrement ============================================
	
	public interface IIncrementable
	{
		void IncrementValue(float inc);
	}
}
