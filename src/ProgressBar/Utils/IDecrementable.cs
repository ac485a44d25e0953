/*
 * Contract for any object whose float value can be lowered by an amount.
 */
using UnityEngine;

namespace ProgressBar.Utils
{
	// Define IDecrement ============================================
	
	public interface IDecrementable
	{
		void DecrementValue(float dec);
	}
}
