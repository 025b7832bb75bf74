/*
 * Plain data holder that pairs a marker index with a book ID string.
 */
using UnityEngine;

public class BookCoverData {
	
	public int markerIndex;
	
	public string bookID;
	
}
