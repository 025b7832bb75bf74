/*
 * Wraps a MoviePlayer on the same object so callers can set one streaming movie path and then
 * play, pause, stop or switch files. SetMoviesPath must be called first: it finds the MoviePlayer
 * and replaces its movie list with a single streaming entry. play, pause and stop do nothing until
 * that lookup has happened. loadNext reuses slot 0, stopping playback, changing the file and
 * starting the movie again.
 */
using UnityEngine;

public class MoviePlayControl : MonoBehaviour
{

    MoviePlayer.Movie customMovie;
    MoviePlayer m_MoviePlayer;

    void Start() 
    {
 
    }
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    public void SetMoviesPath(string moviePath) 
    {
        // A null or empty path returns early, leaving the player reference and its movie list
        // unchanged.
        if (moviePath == null || moviePath.Equals(string.Empty))
        {
            ADLog.Log("aaaaaaaaaaa");
            return;
        }
        if (m_MoviePlayer == null)
        {
            m_MoviePlayer = GetComponent<MoviePlayer>();
            ADLog.Log("bbbbbbbbb");
        }
        ADLog.Log("cccccc  "+ m_MoviePlayer);
        ADLog.Log("dddddd  "+ (m_MoviePlayer == null));
        customMovie = new MoviePlayer.Movie();
        customMovie.MovieFile = moviePath;
        customMovie.Type = MoviePlayer.Movie_Type.STREAMING;
        // Any existing movie list is replaced by a one-element array.
        m_MoviePlayer.Movies = new MoviePlayer.Movie[1];
        m_MoviePlayer.Movies[0] = customMovie;
        ADLog.Log("eeeee" + m_MoviePlayer.Movies[0]);
        ADLog.Log("============0000000000000000000000000000000000000000000000==========");
    }

    public void startPlayMoive()
    {
    }

    public void play()
    {
        if (m_MoviePlayer != null)
        {
            m_MoviePlayer.Play();
        }
    }

    public void pause()
    {
        if (m_MoviePlayer != null)
        {
            m_MoviePlayer.Pause();
        }
    }

    public void stop()
    {
        if (m_MoviePlayer != null)
        {
            m_MoviePlayer.Stop();
        }
    }

    public void loadNext(string moviePath)
    {
        if (m_MoviePlayer != null)
        {
            m_MoviePlayer.Stop();
            // Needs Movies[0] to exist, which a prior SetMoviesPath call provides.
            m_MoviePlayer.Movies[0].MovieFile = moviePath;
            m_MoviePlayer.PlayMovie();
        }
    }

    public void testLoadMovie()
    {
        loadNext("/storage/emulated/0/ElbeRo/89EAC98347074305A86A6F1AA24687BE/test2.mov");
    }
}
