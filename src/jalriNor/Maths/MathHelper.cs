using System;
using UnityEngine;

namespace jalriNor.Maths
{
	/// <summary>
	/// Math helper.
	/// </summary>
	public class MathHelper
	{
		/// <summary>
		/// The DEFALU t_ ERROR.
		/// </summary>
		public const float DEFAULT_ERROR = 0.01f;
		
		/// <summary>
		/// Equal the specified left and right.
		/// </summary>
		/// <param name='left'>
		/// Left.
		/// </param>
		/// <param name='right'>
		/// Right.
		/// </param>
		public static bool Equal(float left, float right) {
			// Uses the default tolerance of 0.01.
			return Equal(left, right, DEFAULT_ERROR);
		}
		
		/// <summary>
		/// Equal the specified left, right and error.
		/// </summary>
		/// <param name='left'>
		/// Left.
		/// </param>
		/// <param name='right'>
		/// Right.
		/// </param>
		/// <param name='error'>
		/// Error.
		/// </param>
		public static bool Equal(float left, float right, float error) {
			// Inclusive tolerance: 1.00 and 1.01 are equal with error 0.01, 1.00 and 1.02 are not.
			return Mathf.Abs(left - right) <= error;
		}
	}
}
