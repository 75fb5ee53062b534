-- The tables that hold the midtier's entities: UserAccount, Post with its Picture, and Friendship.
CREATE TABLE IF NOT EXISTS useraccount (
    id serial PRIMARY KEY,
    firstname text NOT NULL,
    lastname text NOT NULL,
    aboutme text NOT NULL,
    email text NOT NULL UNIQUE,
    password text NOT NULL
);
CREATE TABLE IF NOT EXISTS post (
    id serial PRIMARY KEY,
    userid int NOT NULL REFERENCES useraccount ON DELETE CASCADE,
    summary text NOT NULL,
    text text NOT NULL,
    ts timestamp NOT NULL,
    picture_data bytea,
    picture_filename text,
    picture_mimetype text,
    picture_size int,
    picture_hashcode text
);
CREATE TABLE IF NOT EXISTS friendship (
    fromid int NOT NULL REFERENCES useraccount ON DELETE CASCADE,
    toid int NOT NULL REFERENCES useraccount ON DELETE CASCADE,
    requestt timestamp NOT NULL,
    confirmationt timestamp,
    PRIMARY KEY (fromid, toid)
);
