-- Stand-in for a library.ydb that the comic reader program made: only the three tables this
-- program uses, with the reader's column names and keys, and a handful of comics.
CREATE TABLE comic (
    id INTEGER PRIMARY KEY,
    parentId INTEGER NOT NULL,
    comicInfoId INTEGER NOT NULL,
    fileName TEXT NOT NULL,
    path TEXT
);
CREATE TABLE reading_list (
    id INTEGER PRIMARY KEY,
    parentId INTEGER NULL,
    ordering INTEGER DEFAULT 0,
    name TEXT NOT NULL,
    finished BOOLEAN DEFAULT 0,
    completed BOOLEAN DEFAULT 1
);
CREATE TABLE comic_reading_list (
    reading_list_id INTEGER NOT NULL,
    comic_id INTEGER NOT NULL,
    ordering INTEGER NOT NULL,
    PRIMARY KEY (reading_list_id, comic_id),
    FOREIGN KEY (reading_list_id) REFERENCES reading_list (id) ON DELETE CASCADE,
    FOREIGN KEY (comic_id) REFERENCES comic (id) ON DELETE CASCADE
);
INSERT INTO comic (id, parentId, comicInfoId, fileName, path) VALUES
    (1, 1, 1, 'Batman 404 (1987).cbz', '/Batman/Batman 404 (1987).cbz'),
    (2, 1, 2, 'Batman 405 (1987).cbz', '/Batman/Batman 405 (1987).cbz'),
    (3, 1, 3, 'Batman 407 (1987).cbz', '/Batman/Batman 407 (1987).cbz'),
    (4, 2, 4, 'Green Lantern Green Arrow 076 (1970).cbz', '/Green Lantern/Green Lantern Green Arrow 076 (1970).cbz'),
    (5, 2, 5, 'Green Lantern Green Arrow 077 (1970).cbz', '/Green Lantern/Green Lantern Green Arrow 077 (1970).cbz'),
    (6, 2, 6, 'Green Lantern Green Arrow 080 (1970).cbz', '/Green Lantern/Green Lantern Green Arrow 080 (1970).cbz'),
    (7, 3, 7, 'Uncanny X-Men 141 (1981).cbz', '/X-Men/Uncanny X-Men 141 (1981).cbz'),
    (8, 4, 8, 'Saga 012 (2013).cbz', '/Saga/Saga 012 (2013).cbz');
